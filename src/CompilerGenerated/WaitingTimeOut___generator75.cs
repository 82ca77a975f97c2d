/*
 * Stores t and level as untyped values with no owning component, and passes both to a new
 * WaitingTimeOut___generator75_Enumerator each time enumeration starts; items are WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class WaitingTimeOut___generator75 : AbstractGenerator
	{
		protected object ___t378;

		protected object ___level379;

		public WaitingTimeOut___generator75(object t, object level)
		{
			___t378 = t;
			___level379 = level;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new WaitingTimeOut___generator75_Enumerator(___t378, ___level379);
		}
	}
}
