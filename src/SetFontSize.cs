/*
 * Picks a GUIText font sized for GameManager.screenWidth from one of three inspector sets: main,
 * game or high score.
 */
using System;
using UnityEngine;

[Serializable]
public class SetFontSize : MonoBehaviour
{
	public Font MainStandard1024;

	public Font MainStandard1280;

	public Font MainStandard1680;

	public Font GameStandard1024;

	public Font GameStandard1280;

	public Font GameStandard1680;

	public Font HighScoreStandard512;

	public Font HighScoreStandard1024;

	public Font HighScoreStandard1280;

	public Font HighScoreStandard1680;

	public bool MainFont = true;

	public bool GameFont = false;

	public bool HighScoreFont = false;

	public virtual void Start()
	{
		int width = GameManager.screenWidth;
		// Flags are checked in order: MainFont, then GameFont, then HighScoreFont. If none is set,
		// the main fonts are used.
		if (this.MainFont)
		{
			// Widths up to 1024 use the 1024 font, 1025–1280 use the 1280 font, and 1281–4000 use
			// the 1680 font. Above 4000 it falls back to the 1024 font. A width of 1366 gets the
			// 1680 font.
			if (width <= 1024)
			{
				this.transform.guiText.font = this.MainStandard1024;
			}
			else if (width <= 1280)
			{
				this.transform.guiText.font = this.MainStandard1280;
			}
			else if (width <= 4000)
			{
				this.transform.guiText.font = this.MainStandard1680;
			}
			else
			{
				this.transform.guiText.font = this.MainStandard1024;
			}
		}
		else if (this.GameFont)
		{
			if (width <= 1024)
			{
				this.transform.guiText.font = this.GameStandard1024;
			}
			else if (width <= 1280)
			{
				this.transform.guiText.font = this.GameStandard1280;
			}
			else if (width <= 4000)
			{
				this.transform.guiText.font = this.GameStandard1680;
			}
			else
			{
				this.transform.guiText.font = this.GameStandard1024;
			}
		}
		else if (this.HighScoreFont)
		{
			// High-score breakpoints differ: exactly 1024 gets the 1024 font, below 1024 the 512
			// font, 1025–1480 the 1280 font, and up to 4000 the 1680 font. A width of 1366 gets
			// the 1280 font here.
			if (width == 1024)
			{
				this.transform.guiText.font = this.HighScoreStandard1024;
			}
			else if (width < 1024)
			{
				this.transform.guiText.font = this.HighScoreStandard512;
			}
			else if (width <= 1480)
			{
				this.transform.guiText.font = this.HighScoreStandard1280;
			}
			else if (width <= 4000)
			{
				this.transform.guiText.font = this.HighScoreStandard1680;
			}
			else
			{
				this.transform.guiText.font = this.HighScoreStandard1024;
			}
		}
		else if (width <= 1024)
		{
			this.transform.guiText.font = this.MainStandard1024;
		}
		else if (width <= 1280)
		{
			this.transform.guiText.font = this.MainStandard1280;
		}
		else if (width <= 4000)
		{
			this.transform.guiText.font = this.MainStandard1680;
		}
		else
		{
			this.transform.guiText.font = this.MainStandard1024;
		}
	}

	public virtual void Main()
	{
	}
}
