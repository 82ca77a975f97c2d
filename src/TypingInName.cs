using System;
using UnityEngine;

[Serializable]
public class TypingInName : MonoBehaviour
{
	public virtual void Start()
	{
		// Fills the field with the last name saved by BackButton.SendScore.
		if (PlayerPrefs.GetString("Player's Name") != "")
		{
			((GUIText)((MonoBehaviour)this).guiText).text = PlayerPrefs.GetString("Player's Name");
		}
		else
		{
			((GUIText)((MonoBehaviour)this).guiText).text = "";
		}
	}

	public virtual void Main()
	{
	}
}
