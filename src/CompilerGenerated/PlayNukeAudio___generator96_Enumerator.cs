/*
 * Names the nuke sound in GameManager when nukes are enabled, then waits the boxed delay in
 * seconds and ends.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;

namespace CompilerGenerated
{
	[Serializable]
	internal class PlayNukeAudio___generator96_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___delay353;

		public PlayNukeAudio___generator96_Enumerator(object delay)
		{
			___delay353 = delay;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Reached after the wait; it ends the run.
				break;
			default:
				// With nukeEnabled false no sound name is set, but the wait still happens.
				if (GameManager.nukeEnabled)
				{
					GameManager.playWhichTurretSound = "nukeDeployed";
				}
				// A null delay waits no time.
				result = Yield(1, new WaitForSeconds(RuntimeServices.UnboxSingle(RuntimeServices.EqualityOperator(___delay353, null) ? 0 : ___delay353)));
				break;
			}
			return result;
		}
	}
}
