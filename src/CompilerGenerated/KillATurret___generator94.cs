/*
 * Stores a wind value and the CPUTurretAI owner, and each GetEnumerator call gives both to a new
 * KillATurret___generator94_Enumerator; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class KillATurret___generator94 : AbstractGenerator
	{
		protected object ___wind346;

		protected CPUTurretAI ___self_347;

		public KillATurret___generator94(object wind, CPUTurretAI self_)
		{
			___wind346 = wind;
			___self_347 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new KillATurret___generator94_Enumerator(___wind346, ___self_347);
		}
	}
}
