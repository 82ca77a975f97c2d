using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	/// <summary>
	/// Declared to yield Coroutine, so each step waits for a nested coroutine to finish.
	/// </summary>
	[Serializable, EnumeratorItemType(typeof(Coroutine))]
	public sealed class Fire___generator98 : AbstractGenerator
	{
		protected FireProjectileNudge ___self_359;

		public Fire___generator98(FireProjectileNudge self_)
		{
			___self_359 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Fire___generator98_Enumerator(___self_359);
		}
	}
}
