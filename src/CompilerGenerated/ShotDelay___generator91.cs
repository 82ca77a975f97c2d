/*
 * Holds the CPUTurretAI owner and creates a ShotDelay___generator91_Enumerator over it per
 * enumeration; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class ShotDelay___generator91 : AbstractGenerator
	{
		protected CPUTurretAI ___self_339;

		public ShotDelay___generator91(CPUTurretAI self_)
		{
			___self_339 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new ShotDelay___generator91_Enumerator(___self_339);
		}
	}
}
