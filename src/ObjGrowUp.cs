using System;
using UnityEngine;

/// <summary>
/// Grows its object from nothing to the size it was given, then waits.
/// </summary>
[Serializable]
public class ObjGrowUp : MonoBehaviour
{
	// Fraction of the full size gained per second.
	public float growSpeed = 1f;

	public float waitTime = 1f;

	public CompilerGenerated.Grow___generator85 Grow()
	{
		return new CompilerGenerated.Grow___generator85(this);
	}

	public CompilerGenerated.Main___generator86 Main()
	{
		return new CompilerGenerated.Main___generator86(this);
	}
}
