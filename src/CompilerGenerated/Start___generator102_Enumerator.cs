/*
 * Fills a DisplayScore's eight text fields with the ToString text of eight static score values
 * held in GameManager. The run starts from state 0, which no case names, so the first call takes
 * default.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class Start___generator102_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected DisplayScore ___self_370;

		public Start___generator102_Enumerator(DisplayScore self_)
		{
			___self_370 = self_;
		}

		/// <summary>
		/// One line of the breakdown a frame, from the turrets fought down to the final score.
		/// </summary>
		public override bool MoveNext()
		{
			bool result = default(bool);
			// The states go from default through 7, in field order: turrets fought, destroyed,
			// time lasted, game score, last standing, turrets killed, plus time taken and final
			// score.
			switch (_state)
			{
			case 1:
				___self_370.TurretsDestroyedTxt.text = GameManager.scoreTurretsDestroyed.ToString();
				result = Yield(2, null);
				break;
			case 2:
				___self_370.TimeLastedTxt.text = GameManager.scoreTimeLasted.ToString();
				result = Yield(3, null);
				break;
			case 3:
				___self_370.GameScoreTxt.text = GameManager.scoreGameScore.ToString();
				result = Yield(4, null);
				break;
			case 4:
				___self_370.LastStandingTxt.text = GameManager.scoreLastStanding.ToString();
				result = Yield(5, null);
				break;
			case 5:
				___self_370.TurretsKilledTxt.text = GameManager.scoreTurretsKilled.ToString();
				result = Yield(6, null);
				break;
			case 6:
				___self_370.PlusTimeTakenTxt.text = GameManager.scorePlusTimeTaken.ToString();
				result = Yield(7, null);
				break;
			case 7:
				___self_370.FinalScoreTxt.text = GameManager.scoreFinalScore.ToString();
				// The true from this Yield is dropped, so the run ends in the same call that shows
				// the final score.
				Yield(8, null);
				break;
			case 8:
				break;
			default:
				___self_370.TurretsFoughtTxt.text = GameManager.scoreTurretsFought.ToString();
				result = Yield(1, null);
				break;
			}
			return result;
		}
	}
}
