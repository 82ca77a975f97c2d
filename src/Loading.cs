/*
 * Hides the cursor and fades into the level named in GameManager.whichLevelHaveIPlayed.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
	public virtual void Awake()
	{
		Screen.showCursor = false;
	}

	public virtual void Start()
	{
		LevelLoadFade.FadeAndLoadLevel(GameManager.whichLevelHaveIPlayed, Color.black, 0.5f);
	}

	public virtual void Main()
	{
	}
}
