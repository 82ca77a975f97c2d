/*
 * Stateless; every GetEnumerator call builds a fresh Waiting___generator106_Enumerator whose items
 * are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Waiting___generator106 : AbstractGenerator
	{
		public Waiting___generator106()
		{
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Waiting___generator106_Enumerator();
		}
	}
}
