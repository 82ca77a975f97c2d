/*
 * Holds an ObjGrowUp owner and returns a new Grow___generator85_Enumerator over it each time
 * enumeration begins; items are untyped objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Grow___generator85 : AbstractGenerator
	{
		protected ObjGrowUp ___self_322;

		public Grow___generator85(ObjGrowUp self_)
		{
			___self_322 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Grow___generator85_Enumerator(___self_322);
		}
	}
}
