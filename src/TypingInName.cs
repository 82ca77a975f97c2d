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
			guiText.text = PlayerPrefs.GetString("Player's Name");
		}
		else
		{
			guiText.text = "";
		}
	}

	public virtual void Update()
	{
		// The keys typed this frame: a backspace takes off the last character, a printable one is added.
		GUIText field = guiText;
		foreach (char c in Input.inputString)
		{
			if (c == '\b')
			{
				field.text = field.text.Substring(0, Math.Max(field.text.Length - 1, 0));
			}
			else if (!char.IsControl(c))
			{
				field.text += c;
			}
		}
	}

	public virtual void Main()
	{
	}
}
