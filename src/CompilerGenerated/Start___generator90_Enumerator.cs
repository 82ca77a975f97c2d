/*
 * Waits a random time for a CPUTurretAI, then starts its KillATurret firing loop with the current
 * GameManager.gameWind and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Start___generator90_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected CPUTurretAI ___self_338;

		public Start___generator90_Enumerator(CPUTurretAI self_)
		{
			___self_338 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The loop is started, not waited on, so this run ends while the loop goes on.
				___self_338.StartCoroutine(___self_338.KillATurret(GameManager.gameWind).GetEnumerator());
				Yield(2, null);
				break;
			case 2:
				break;
			// Worked example: with cpuWaitTime 3, the first wait falls anywhere from 1 to 3
			// seconds.
			default:
				// The turrets open fire one after another, not all at once.
				result = Yield(1, new WaitForSeconds(UnityEngine.Random.Range(1f, GameManager.cpuWaitTime)));
				break;
			}
			return result;
		}
	}
}
