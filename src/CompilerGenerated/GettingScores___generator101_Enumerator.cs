/*
 * Downloads the high-score list for a DisplayHighScores from the URL its WhichScores returns. It
 * waits for the download to finish, then shows the text or an error message in HighScores.
 */
using UnityEngine;
using System;
using Boo.Lang;

namespace CompilerGenerated
{
	[Serializable]
	internal class GettingScores___generator101_Enumerator : AbstractGeneratorEnumerator, System.Collections.IEnumerator
	{
		protected DisplayHighScores ___self_368;

		protected WWW ___scores369;

		public GettingScores___generator101_Enumerator(DisplayHighScores self_)
		{
			___self_368 = self_;
		}

		public override bool MoveNext()
		{
			bool result = default(bool);
			switch (_state)
			{
			case 1:
				// A null error means the download worked, so the body text is shown.
				___self_368.HighScores.text = ___scores369.error == null ? ___scores369.text : "The scores could not be loaded: " + ___scores369.error;
				// The true from Yield is not kept, so MoveNext returns false and the run ends
				// here.
				Yield(2, null);
				break;
			case 2:
				break;
			default:
				___scores369 = new WWW(___self_368.WhichScores());
				result = Yield(1, ___scores369);
				break;
			}
			return result;
		}
	}
}
