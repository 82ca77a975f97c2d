/*
 * Waits cpuWaitTime seconds for a CPUTurretAI, then starts a new KillATurret and ends. This closes
 * the firing loop that KillATurret opened.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class ShotDelay___generator91_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected CPUTurretAI ___self_340;

		public ShotDelay___generator91_Enumerator(CPUTurretAI self_)
		{
			___self_340 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// GameManager.gameWind is read at this moment, so the next shot aims with the wind
				// as it is now.
				___self_340.StartCoroutine(___self_340.KillATurret(GameManager.gameWind).GetEnumerator());
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(GameManager.cpuWaitTime));
				break;
			}
			return result;
		}
	}
}
