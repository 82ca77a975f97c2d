/*
 * Runs Bombardier.CheckForTarget one step at a time. On each step while the bomber's onMission
 * flag is set, it may open the bomb bay over a turret and then waits timeToWait seconds before the
 * next step.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class CheckForTarget___generator78_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___timeToWait291;

		protected Bombardier ___self_292;

		public CheckForTarget___generator78_Enumerator(object timeToWait, Bombardier self_)
		{
			___timeToWait291 = timeToWait;
			___self_292 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			default:
				// Looks again every timeToWait seconds while the mission lasts.
				if (___self_292.___onMission())
				{
					// The bayOpen test means no further OpenBombBayDoors coroutine is started
					// while that flag is set, even if a turret is still below.
					if (!___self_292.___bayOpen() && ___self_292.TurretBelow())
					{
						___self_292.StartCoroutine(___self_292.OpenBombBayDoors().GetEnumerator());
					}
					result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(___timeToWait291)));
				}
				// Once onMission is false, result stays false and the enumerator finishes, so the
				// checking ends with the mission.
				break;
			}
			return result;
		}
	}
}
