/*
 * Start-screen button with hover textures. A click fades to black over half a second and loads
 * "GameStart".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BackButtonHS : MonoBehaviour
{
	public Texture2D overStart;

	public Texture2D normalStart;

	public virtual void OnMouseDown()
	{
		LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
	}

	public virtual void OnMouseEnter()
	{
		RuntimeServices.SetProperty(this.guiElement, "texture", overStart);
	}

	public virtual void OnMouseExit()
	{
		RuntimeServices.SetProperty(this.guiElement, "texture", normalStart);
	}

	public virtual void Main()
	{
	}
}
