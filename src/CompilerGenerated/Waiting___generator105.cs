/*
 * Holds nothing; each enumeration gets its own new Waiting___generator105_Enumerator, with items
 * declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Waiting___generator105 : AbstractGenerator
	{
		public Waiting___generator105()
		{
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Waiting___generator105_Enumerator();
		}
	}
}
