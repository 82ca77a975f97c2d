/*
 * Waits five seconds, then asks the application to quit and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Waiting___generator105_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		public Waiting___generator105_Enumerator()
		{
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Application.Quit is ignored in the Unity editor, so there the run simply ends.
				Application.Quit();
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(5f));
				break;
			}
			return result;
		}
	}
}
