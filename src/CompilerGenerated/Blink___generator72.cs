/*
 * Keeps the delay t and the Blink owner, and each GetEnumerator call hands both to a new
 * Blink___generator72_Enumerator that runs the flash.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Blink___generator72 : AbstractGenerator
	{
		protected object ___t283;

		protected Blink ___self_284;

		public Blink___generator72(object t, Blink self_)
		{
			___t283 = t;
			___self_284 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Blink___generator72_Enumerator(___t283, ___self_284);
		}
	}
}
