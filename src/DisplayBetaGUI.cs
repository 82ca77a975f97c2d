/*
 * Shows this GUITexture only when GameManager.DEMO is set.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayBetaGUI : MonoBehaviour
{
	public virtual void Awake()
	{
		if (GameManager.DEMO)
		{
			guiTexture.enabled = true;
		}
		else
		{
			guiTexture.enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
