/*
 * Stores a which value and the SetSmudge owner, and hands both to a new
 * SetCameraSmudge___generator97_Enumerator whenever GetEnumerator is called; items are untyped
 * objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class SetCameraSmudge___generator97 : AbstractGenerator
	{
		protected object ___which356;

		protected SetSmudge ___self_357;

		public SetCameraSmudge___generator97(object which, SetSmudge self_)
		{
			___which356 = which;
			___self_357 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new SetCameraSmudge___generator97_Enumerator(___which356, ___self_357);
		}
	}
}
