/*
 * Runs one shot of a CPUTurretAI. It picks a target, aims with the boxed wind it was given, waits
 * half a second and fires the barrel. It then starts ShotDelay, which starts the next KillATurret,
 * so the turret keeps firing in a loop.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class KillATurret___generator94_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___wind348;

		protected CPUTurretAI ___self_349;

		protected GameObject ___target350;

		public KillATurret___generator94_Enumerator(object wind, CPUTurretAI self_)
		{
			___wind348 = wind;
			___self_349 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The target may have gone while the barrel came round.
				if (___target350)
				{
					___self_349.transform.Find("turret/barrel").SendMessage("Fire");
				}
				// ShotDelay starts even when the target has gone, so the loop carries on.
				___self_349.StartCoroutine(___self_349.ShotDelay().GetEnumerator());
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				___target350 = ___self_349.ChooseTarget();
				// When ChooseTarget gives no living target, nothing more is started and this
				// turret's firing loop stops.
				if (___target350)
				{
					___self_349.AimAt(___target350, ___wind348);
					result = Yield(1, new WaitForSeconds(0.5f));
				}
				break;
			}
			return result;
		}
	}
}
