using System;
using UnityEngine;

[Serializable]
public class SetTextColour : MonoBehaviour
{
	public Color Colour;

	public virtual void Start()
	{
		((GUIText)((MonoBehaviour)this).guiText).material.color = this.Colour;
	}

	public virtual void Main()
	{
	}
}
