/*
 * Carries no state; each GetEnumerator call returns a new
 * PrepareNewBomberMission___generator87_Enumerator whose items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class PrepareNewBomberMission___generator87 : AbstractGenerator
	{
		public PrepareNewBomberMission___generator87()
		{
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new PrepareNewBomberMission___generator87_Enumerator();
		}
	}
}
