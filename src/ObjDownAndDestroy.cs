using System;
using UnityEngine;

/// <summary>
/// Waits, shrinks while sinking, then destroys its object.
/// </summary>
[Serializable]
public class ObjDownAndDestroy : MonoBehaviour
{
	public float waitTime = 1f;

	// Fraction of the size lost per second.
	public float shrinkSpeed = 1f;

	// Units sunk per second.
	public float sinkSpeed = 1f;

	public CompilerGenerated.Shrink___generator81 Shrink()
	{
		return new CompilerGenerated.Shrink___generator81(this);
	}

	public CompilerGenerated.Main___generator82 Main()
	{
		return new CompilerGenerated.Main___generator82(this);
	}
}
