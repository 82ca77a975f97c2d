using System;
using UnityEngine;

/// <summary>
/// Moves its object one unit forward, waits time seconds, then moves it one unit up.
/// </summary>
[Serializable]
public class CoroutineTest : MonoBehaviour
{
	public float time = 2f;

	public CompilerGenerated.MoveForwardWaitAndMoveUp___generator80 MoveForwardWaitAndMoveUp(object time)
	{
		return new CompilerGenerated.MoveForwardWaitAndMoveUp___generator80(time, this);
	}

	public void Main()
	{
		StartCoroutine(MoveForwardWaitAndMoveUp(time).GetEnumerator());
	}
}
