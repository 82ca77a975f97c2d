using System;
using UnityEngine;

/// <summary>
/// Blinks its own GUIText red for t seconds, then back to white.
/// </summary>
[Serializable]
public class Blink : MonoBehaviour
{
	// The script language names this Blink; C# keeps that name for the class.
	public CompilerGenerated.Blink___generator72 BlinkFor(object t)
	{
		return new CompilerGenerated.Blink___generator72(t, this);
	}

	public void Main()
	{
	}
}
