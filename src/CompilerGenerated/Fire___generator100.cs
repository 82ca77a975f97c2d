using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	/// <summary>
	/// Declared to yield Coroutine, so each step waits on a nested coroutine before continuing.
	/// </summary>
	[Serializable, EnumeratorItemType(typeof(Coroutine))]
	public sealed class Fire___generator100 : AbstractGenerator
	{
		protected FireProjectileSelfDestruct ___self_363;

		public Fire___generator100(FireProjectileSelfDestruct self_)
		{
			___self_363 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Fire___generator100_Enumerator(___self_363);
		}
	}
}
