/*
 * Runs the start of a Bombardier mission. The bomber is placed at its start point and waits
 * missionDelay seconds. It is then marked on mission, the bonus announcement is asked for, and
 * CheckForTarget starts with 0.25 before this run ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Main___generator79_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected Bombardier ___self_295;

		public Main___generator79_Enumerator(Bombardier self_)
		{
			___self_295 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				___self_295.___onMission(true);
				// This only sets the name in GameManager's shared sound slot; nothing plays here.
				GameManager.playWhichTurretSound = "bonusAnnounce";
				___self_295.StartCoroutine(___self_295.CheckForTarget(0.25f).GetEnumerator());
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				// The mission waits at its start: the west side of the arena at its altitude, facing east.
				___self_295.transform.position = new Vector3(-___self_295.range, ___self_295.altitude, UnityEngine.Random.Range(0f, 40f));
				// LookRotation(Vector3.right) points the bomber along +x, across from its start at
				// -range.
				___self_295.transform.rotation = Quaternion.LookRotation(Vector3.right);
				result = Yield(1, new WaitForSeconds(___self_295.missionDelay));
				break;
			}
			return result;
		}
	}
}
