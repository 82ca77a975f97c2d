/*
 * Has no state; every GetEnumerator call returns a new Waiting___generator104_Enumerator, whose
 * items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Waiting___generator104 : AbstractGenerator
	{
		public Waiting___generator104()
		{
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Waiting___generator104_Enumerator();
		}
	}
}
