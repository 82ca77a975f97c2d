/*
 * Drives one flash of the Blink owner's GUI text: red, wait t seconds, then white and finish;
 * _state picks the step on each MoveNext.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class Blink___generator72_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___t281;

		protected Blink ___self_282;

		public Blink___generator72_Enumerator(object t, Blink self_)
		{
			___t281 = t;
			___self_282 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				___self_282.guiText.material.color = Color.white;
				// The Yield result is dropped, so MoveNext returns false and the routine ends once
				// white is set.
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				___self_282.guiText.material.color = Color.red;
				result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(___t281)));
				break;
			}
			return result;
		}
	}
}
