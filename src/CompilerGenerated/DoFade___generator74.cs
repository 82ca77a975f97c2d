/*
 * Captures a level value, a float fade length, a destroy-texture flag and the LevelLoadFade owner,
 * and passes them in that order to a new DoFade___generator74_Enumerator whenever GetEnumerator is
 * called; items are plain objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class DoFade___generator74 : AbstractGenerator
	{
		protected object ___level408;

		protected float ___fadeLength409;

		protected bool ___destroyTexture410;

		protected LevelLoadFade ___self_411;

		public DoFade___generator74(object level, float fadeLength, bool destroyTexture, LevelLoadFade self_)
		{
			___level408 = level;
			___fadeLength409 = fadeLength;
			___destroyTexture410 = destroyTexture;
			___self_411 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new DoFade___generator74_Enumerator(___level408, ___fadeLength409, ___destroyTexture410, ___self_411);
		}
	}
}
