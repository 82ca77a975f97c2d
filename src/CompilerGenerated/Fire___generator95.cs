/*
 * Holds the FireProjectile owner and creates a Fire___generator95_Enumerator over it per
 * enumeration; its items are declared as Coroutine values.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(Coroutine))]
	public sealed class Fire___generator95 : AbstractGenerator
	{
		protected FireProjectile ___self_350;

		public Fire___generator95(FireProjectile self_)
		{
			___self_350 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Fire___generator95_Enumerator(___self_350);
		}
	}
}
