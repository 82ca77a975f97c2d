using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	/// <summary>
	/// Declared to yield Coroutine, so each step waits for a nested coroutine to finish.
	/// </summary>
	[Serializable, EnumeratorItemType(typeof(Coroutine))]
	public sealed class Main___generator111 : AbstractGenerator
	{
		protected Expando ___self_431;

		public Main___generator111(Expando self_)
		{
			___self_431 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Main___generator111_Enumerator(___self_431);
		}
	}
}
