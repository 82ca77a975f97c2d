/*
 * Wraps an ObjFadeAndDestroy owner so each GetEnumerator call starts a fresh
 * Fade___generator83_Enumerator over it; items are untyped objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Fade___generator83 : AbstractGenerator
	{
		protected ObjFadeAndDestroy ___self_312;

		public Fade___generator83(ObjFadeAndDestroy self_)
		{
			___self_312 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Fade___generator83_Enumerator(___self_312);
		}
	}
}
