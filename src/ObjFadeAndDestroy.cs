using System;
using UnityEngine;

/// <summary>
/// Waits, fades its renderer's material out, then destroys its object.
/// </summary>
[Serializable]
public class ObjFadeAndDestroy : MonoBehaviour
{
	public float waitTime = 1f;

	// Alpha lost per second.
	public float fadeRate = 1f;

	public CompilerGenerated.Fade___generator83 Fade()
	{
		return new CompilerGenerated.Fade___generator83(this);
	}

	public CompilerGenerated.Main___generator84 Main()
	{
		return new CompilerGenerated.Main___generator84(this);
	}
}
