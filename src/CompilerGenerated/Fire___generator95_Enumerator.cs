using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Fire___generator95_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected FireProjectile ___self_351;

		public Fire___generator95_Enumerator(FireProjectile self_)
		{
			___self_351 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The shell leaves from the owner along its aim; SetFireState(1) re-arms the gun when it lands.
				Rigidbody shell = (Rigidbody)UnityEngine.Object.Instantiate(___self_351.projectile, ___self_351.transform.position, ___self_351.transform.rotation);
				shell.velocity = ___self_351.transform.TransformDirection(new Vector3(0, 0, ___self_351.___muzzleVelocity()));
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				// Marked in flight before any wait, so holding Fire starts one shot only.
				___self_351.___playerFired(true);
				GameManager.playerProjectileInFlight = true;
				// A new shell: its hit is the next one counted.
				GameManager.haveHit = 0;
				result = Yield(1, ___self_351.StartCoroutine_Auto(___self_351.PlayNukeAudio(null).GetEnumerator()));
				break;
			}
			return result;
		}
	}
}
