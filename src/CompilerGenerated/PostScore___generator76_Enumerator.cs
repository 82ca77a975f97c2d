/*
 * Posts a GameManager score as a web form. The score, killed, timetaken and player values go as
 * text fields in a POST, and the run waits for the reply. It then records in GameManager's static
 * fields whether the post worked, along with any error text.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class PostScore___generator76_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected object ___score392;

		protected object ___killed393;

		protected object ___timetaken394;

		protected object ___player395;

		protected GameManager ___self_396;

		protected WWW ___post397;

		public PostScore___generator76_Enumerator(object score, object killed, object timetaken, object player, GameManager self_)
		{
			___score392 = score;
			___killed393 = killed;
			___timetaken394 = timetaken;
			___player395 = player;
			___self_396 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// scoreSet and hsset are both true only when the reply carried no error. On
				// failure both become false.
				GameManager.scoreSet = ___post397.error == null;
				GameManager.hsset = GameManager.scoreSet;
				// After a success errorMessage is an empty string, never null. After a failure it
				// holds the error text.
				GameManager.errorMessage = ___post397.error ?? "";
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				WWWForm form = new WWWForm();
				// Convert.ToString turns each boxed argument into text, and a null argument
				// becomes an empty field.
				form.AddField("score", Convert.ToString(___score392));
				form.AddField("killed", Convert.ToString(___killed393));
				form.AddField("timetaken", Convert.ToString(___timetaken394));
				form.AddField("player", Convert.ToString(___player395));
				// The score server takes posts beside the list that DisplayHighScores.WhichScores reads.
				___post397 = new WWW("http://scores.example/turretwars/post_score_12.asp", form);
				result = Yield(1, ___post397);
				break;
			}
			return result;
		}
	}
}
