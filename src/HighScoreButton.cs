/*
 * A click fades to black and loads "HighScores".
 */
using System;
using UnityEngine;

[Serializable]
public class HighScoreButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		LevelLoadFade.FadeAndLoadLevel("HighScores", Color.black, 0.5f);
	}

	public virtual void Main()
	{
	}
}
