/*
 * Starts an ObjFadeAndDestroy's fade: it waits waitTime seconds, then starts Fade, which does the
 * destroying.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Main___generator84_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected ObjFadeAndDestroy ___self_315;

		public Main___generator84_Enumerator(ObjFadeAndDestroy self_)
		{
			___self_315 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Fade is started, not waited on, so this run ends at once while Fade carries on
				// by itself.
				___self_315.StartCoroutine(___self_315.Fade().GetEnumerator());
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(___self_315.waitTime));
				break;
			}
			return result;
		}
	}
}
