/*
 * Starts Grow on an ObjGrowUp at once, then waits waitTime seconds and ends. The wait does not
 * hold Grow back.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Main___generator86_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjGrowUp ___self_327;

		public Main___generator86_Enumerator(ObjGrowUp self_)
		{
			___self_327 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Reached after the wait; it only ends the run.
				break;
			default:
				___self_327.StartCoroutine(___self_327.Grow().GetEnumerator());
				result = Yield(1, new WaitForSeconds(___self_327.waitTime));
				break;
			}
			return result;
		}
	}
}
