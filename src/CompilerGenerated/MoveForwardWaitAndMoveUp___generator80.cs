/*
 * Stores a time value and the CoroutineTest owner, and hands both to a new
 * MoveForwardWaitAndMoveUp___generator80_Enumerator each time enumeration starts; items are
 * declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class MoveForwardWaitAndMoveUp___generator80 : AbstractGenerator
	{
		protected object ___time297;

		protected CoroutineTest ___self_298;

		public MoveForwardWaitAndMoveUp___generator80(object time, CoroutineTest self_)
		{
			___time297 = time;
			___self_298 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new MoveForwardWaitAndMoveUp___generator80_Enumerator(___time297, ___self_298);
		}
	}
}
