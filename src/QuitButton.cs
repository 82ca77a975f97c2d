/*
 * A click fades to black and loads "GameQuit".
 */
using System;
using UnityEngine;

[Serializable]
public class QuitButton : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		LevelLoadFade.FadeAndLoadLevel("GameQuit", Color.black, 0.5f);
	}

	public virtual void Main()
	{
	}
}
