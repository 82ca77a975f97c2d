/*
 * Keeps the setupTxt owner and creates a Start___generator107_Enumerator over it whenever
 * enumeration begins; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Start___generator107 : AbstractGenerator
	{
		protected setupTxt ___self_413;

		public Start___generator107(setupTxt self_)
		{
			___self_413 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Start___generator107_Enumerator(___self_413);
		}
	}
}
