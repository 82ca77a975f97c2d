/*
 * Button with hover textures. A click opens a fixed web page in the system browser.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BuyWWWButton : MonoBehaviour
{
	public Texture2D overStart;

	public Texture2D normalStart;

	public virtual void OnMouseDown()
	{
		Application.OpenURL("http://games.example/turret_buy.aspx");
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
