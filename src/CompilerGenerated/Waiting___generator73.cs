/*
 * Stores t and level as untyped values plus the GameManager owner, and gives all three in that
 * order to a new Waiting___generator73_Enumerator per GetEnumerator call; items are
 * WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Waiting___generator73 : AbstractGenerator
	{
		protected object ___t373;

		protected object ___level374;

		protected GameManager ___self_375;

		public Waiting___generator73(object t, object level, GameManager self_)
		{
			___t373 = t;
			___level374 = level;
			___self_375 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Waiting___generator73_Enumerator(___t373, ___level374, ___self_375);
		}
	}
}
