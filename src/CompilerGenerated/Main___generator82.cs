/*
 * Keeps the ObjDownAndDestroy owner and creates a Main___generator82_Enumerator for it per
 * enumeration; items are declared as YieldInstruction values.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(YieldInstruction))]
	public sealed class Main___generator82 : AbstractGenerator
	{
		protected ObjDownAndDestroy ___self_309;

		public Main___generator82(ObjDownAndDestroy self_)
		{
			___self_309 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Main___generator82_Enumerator(___self_309);
		}
	}
}
