/*
 * Waits two seconds, then records the outcome of the game in GameManager's static fields and loads
 * the LastTowerStanding scene.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Waiting___generator89_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		public Waiting___generator89_Enumerator()
		{
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// Only one turret stands: the player has won when still alive.
				GameManager.youWon = !GameManager.playerDead;
				// Static fields outlive the scene load, so youWon and gameOver are both set before
				// the next scene starts.
				GameManager.gameOver = true;
				Application.LoadLevel("LastTowerStanding");
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				result = Yield(1, new WaitForSeconds(2f));
				break;
			}
			return result;
		}
	}
}
