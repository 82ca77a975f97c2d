using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class OpenBombBayDoors___generator77_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected Bombardier ___self_293;

		protected float ___open294;

		public OpenBombBayDoors___generator77_Enumerator(Bombardier self_)
		{
			___self_293 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The bay stays open for a second, so one turret gets one bomb.
				___open294 += Time.deltaTime;
				if (___open294 < 1f)
				{
					result = Yield(1, null);
					break;
				}
				___self_293.___bayOpen(false);
				break;
			default:
				___self_293.___bayOpen(true);
				// The bomb falls straight down from below the bomber and reports its hit to it, as a shell does to its turret.
				Rigidbody dropped = (Rigidbody)UnityEngine.Object.Instantiate(___self_293.bomb, ___self_293.transform.position - Vector3.up * 2, Quaternion.identity);
				dropped.SendMessage("StoreParentName", ___self_293.transform.root.name);
				___open294 = 0f;
				result = Yield(1, null);
				break;
			}
			return result;
		}
	}
}
