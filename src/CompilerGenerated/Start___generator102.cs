/*
 * Holds the DisplayScore owner and builds a Start___generator102_Enumerator for it on each
 * GetEnumerator call; items are plain objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Start___generator102 : AbstractGenerator
	{
		protected DisplayScore ___self_369;

		public Start___generator102(DisplayScore self_)
		{
			___self_369 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Start___generator102_Enumerator(___self_369);
		}
	}
}
