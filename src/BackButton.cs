/*
 * Handles the button that leaves the name-entry screen. With an empty name it shows a dialog
 * instead of leaving. Otherwise it stores the name, and it either posts a positive score and opens
 * the high scores or returns to the start screen.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BackButton : MonoBehaviour
{
	public Texture2D overStart;

	public Texture2D normalStart;

	public GUIText PlayersName;

	public GameObject dialog;

	public virtual void OnMouseDown()
	{
		if (PlayersName.text == "")
		{
			// Nothing is saved or loaded in this case. The player has to type a name first.
			RuntimeServices.SetProperty(dialog.guiElement, "enabled", true);
		}
		else
		{
			this.SendScore();
			if (GameManager.gameScore > 0)
			{
				// Posted from GameManager, which outlives the scene change.
				GameManager.instance.StartCoroutine(GameManager.instance.PostScore(GameManager.scoreFinalScore, GameManager.scoreTurretsDestroyed, GameManager.scoreTimeLasted, PlayersName.text).GetEnumerator());
				LevelLoadFade.FadeAndLoadLevel("HighScores", Color.black, 0.5f);
				// Reset after the post starts, so a second press no longer counts as having a
				// score.
				GameManager.gameScore = 0;
			}
			else
			{
				LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
			}
		}
	}

	public virtual void OnMouseEnter()
	{
		RuntimeServices.SetProperty(this.guiElement, "texture", overStart);
	}

	public virtual void OnMouseExit()
	{
		RuntimeServices.SetProperty(this.guiElement, "texture", normalStart);
	}

	public virtual void SendScore()
	{
		PlayerPrefs.SetString("Player's Name", PlayersName.text);
	}

	public virtual void Main()
	{
	}
}
