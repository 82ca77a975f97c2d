/*
 * Keeps an ObjGrowUp owner and builds a Main___generator86_Enumerator over it on each
 * GetEnumerator call; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Main___generator86 : AbstractGenerator
	{
		protected ObjGrowUp ___self_324;

		public Main___generator86(ObjGrowUp self_)
		{
			___self_324 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Main___generator86_Enumerator(___self_324);
		}
	}
}
