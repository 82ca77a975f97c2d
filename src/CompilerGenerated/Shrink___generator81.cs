/*
 * Keeps the ObjDownAndDestroy owner and returns a new Shrink___generator81_Enumerator over it each
 * time enumeration starts; items are untyped.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Shrink___generator81 : AbstractGenerator
	{
		protected ObjDownAndDestroy ___self_307;

		public Shrink___generator81(ObjDownAndDestroy self_)
		{
			___self_307 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Shrink___generator81_Enumerator(___self_307);
		}
	}
}
