/*
 * End-of-match screen. Return or Enter fades to the level named in whichScreen, and a click fades
 * to "GameScore".
 */
using System;
using UnityEngine;

[Serializable]
public class LastTowerStanding : MonoBehaviour
{
	private bool playedOnce = false;

	public string whichScreen = "";

	public virtual void Awake()
	{
		// GameState may have left time at triple speed after the player died, so normal speed is
		// restored here.
		if (!(Time.timeScale == 1f))
		{
			Time.timeScale = 1f;
		}
	}

	public virtual void Update()
	{
		StartCoroutine_Auto(this.Waiting().GetEnumerator());
		if (Input.GetKeyDown("return") || Input.GetKeyDown("enter"))
		{
			LevelLoadFade.FadeAndLoadLevel(this.whichScreen, Color.black, 0.5f);
		}
	}

	public virtual CompilerGenerated.Waiting___generator104 Waiting()
	{
		return new CompilerGenerated.Waiting___generator104();
	}

	public virtual void OnMouseDown()
	{
		LevelLoadFade.FadeAndLoadLevel("GameScore", Color.black, 0.5f);
	}

	public virtual void Main()
	{
	}
}
