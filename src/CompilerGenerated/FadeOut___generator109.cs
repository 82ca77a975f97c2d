using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class FadeOut___generator109 : AbstractGenerator
	{
		protected Expando ___self_425;

		/// <summary>
		/// Stores the owner alone. Enumerating again begins a new, independent run.
		/// </summary>
		public FadeOut___generator109(Expando self_)
		{
			___self_425 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new FadeOut___generator109_Enumerator(___self_425);
		}
	}
}
