/*
 * Holds the Bombardier owner and creates an OpenBombBayDoors___generator77_Enumerator for it each
 * time enumeration begins; items are plain objects.
 */
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(object))]
	public sealed class OpenBombBayDoors___generator77 : AbstractGenerator
	{
		protected Bombardier ___self_292;

		public OpenBombBayDoors___generator77(Bombardier self_)
		{
			___self_292 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new OpenBombBayDoors___generator77_Enumerator(___self_292);
		}
	}
}
