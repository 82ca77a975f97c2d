/*
 * Sets the GUIText material colour once at start.
 */
using System;
using UnityEngine;

[Serializable]
public class SetTextColour : MonoBehaviour
{
	public Color Colour;

	public virtual void Start()
	{
		guiText.material.color = this.Colour;
	}

	public virtual void Main()
	{
	}
}
