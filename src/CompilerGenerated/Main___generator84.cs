/*
 * Holds the ObjFadeAndDestroy owner and gives it to a new Main___generator84_Enumerator whenever
 * GetEnumerator runs; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Main___generator84 : AbstractGenerator
	{
		protected ObjFadeAndDestroy ___self_314;

		public Main___generator84(ObjFadeAndDestroy self_)
		{
			___self_314 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Main___generator84_Enumerator(___self_314);
		}
	}
}
