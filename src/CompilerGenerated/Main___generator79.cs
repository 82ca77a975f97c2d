/*
 * Holds the Bombardier owner and starts a new Main___generator79_Enumerator over it on every
 * GetEnumerator call; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Main___generator79 : AbstractGenerator
	{
		protected Bombardier ___self_294;

		public Main___generator79(Bombardier self_)
		{
			___self_294 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Main___generator79_Enumerator(___self_294);
		}
	}
}
