/*
 * Keeps the Expando instance that Expando.Grow passes in and builds a
 * Grow___generator108_Enumerator over it per enumeration; items are plain objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Grow___generator108 : AbstractGenerator
	{
		protected Expando ___self_421;

		public Grow___generator108(Expando self_)
		{
			___self_421 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Grow___generator108_Enumerator(___self_421);
		}
	}
}
