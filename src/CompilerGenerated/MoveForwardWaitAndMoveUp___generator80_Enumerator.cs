/*
 * Moves a CoroutineTest's object as a coroutine. It steps one unit along the object's forward
 * axis, waits the boxed time in seconds, steps one unit up and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class MoveForwardWaitAndMoveUp___generator80_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___time299;

		protected CoroutineTest ___self_300;

		public MoveForwardWaitAndMoveUp___generator80_Enumerator(object time, CoroutineTest self_)
		{
			___time299 = time;
			___self_300 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Vector3.up is world up, not the object's own up axis, unlike the first step,
				// which uses transform.forward.
				___self_300.transform.position = ___self_300.transform.position + Vector3.up;
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				___self_300.transform.position = ___self_300.transform.position + ___self_300.transform.forward;
				// time arrives boxed and is unboxed to seconds; CoroutineTest's default of 2 gives
				// a two-second wait.
				result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(___time299)));
				break;
			}
			return result;
		}
	}
}
