/*
 * A click fades to black and loads the "GameStart" level.
 */
using System;
using UnityEngine;

[Serializable]
public class BackToStart : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
	}

	public virtual void Main()
	{
	}
}
