/*
 * Holds the CPUTurretAI owner and hands it to a new Start___generator90_Enumerator on every
 * GetEnumerator call; items are declared as WaitForSeconds.
 */
using System;
using Boo.Lang;
using UnityEngine;

namespace CompilerGenerated
{
	[Serializable, EnumeratorItemType(typeof(WaitForSeconds))]
	public sealed class Start___generator90 : AbstractGenerator
	{
		protected CPUTurretAI ___self_337;

		public Start___generator90(CPUTurretAI self_)
		{
			___self_337 = self_;
		}

		public override System.Collections.IEnumerator GetEnumerator()
		{
			return new Start___generator90_Enumerator(___self_337);
		}
	}
}
