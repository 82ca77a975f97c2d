using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class Fade___generator110 : AbstractGenerator
	{
		protected Expando ___self_429;

		/// <summary>
		/// The owner is the only state. Each enumerator made here runs independently.
		/// </summary>
		public Fade___generator110(Expando self_)
		{
			___self_429 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Fade___generator110_Enumerator(___self_429);
		}
	}
}
