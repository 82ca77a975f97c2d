/*
 * Waits one second, then turns on a setupTxt's GUIText and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Start___generator107_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected setupTxt ___self_414;

		public Start___generator107_Enumerator(setupTxt self_)
		{
			___self_414 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The text shows once the wait is over.
				___self_414.guiText.enabled = true;
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				// If the GUIText is already enabled when the run starts, the wait has no visible
				// effect.
				result = Yield(1, new WaitForSeconds(1f));
				break;
			}
			return result;
		}
	}
}
