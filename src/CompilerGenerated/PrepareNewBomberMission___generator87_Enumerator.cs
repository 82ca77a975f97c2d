/*
 * Waits five seconds, then spawns a new bomber from the static Bombardier.bomberPrefab and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class PrepareNewBomberMission___generator87_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		public PrepareNewBomberMission___generator87_Enumerator()
		{
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// The new bomber starts its mission from its own Main.
				if (Bombardier.bomberPrefab)
				{
					UnityEngine.Object.Instantiate(Bombardier.bomberPrefab);
				}
				// When bomberPrefab is unset or destroyed, nothing is spawned, and this run starts
				// no further mission.
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(5f));
				break;
			}
			return result;
		}
	}
}
