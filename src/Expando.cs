/*
 * Stores public tuning numbers for this object's expansion and fading, and Grow wraps this
 * instance in a Grow___generator108 so the growth can run as an enumerator.
 */
using System;

[Serializable]
public partial class Expando : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform debris;

	public float explosionRadius = 8;

	public float expansionSpeed = 0.1f;

	public float fadeRate = 10;

	public float fadeStartSize = 5;

	public Expando()
	{
		explosionRadius = 8f;
		expansionSpeed = 0.1f;
		fadeRate = 10f;
		fadeStartSize = 5f;
	}

	public CompilerGenerated.Grow___generator108 Grow()
	{
		return new CompilerGenerated.Grow___generator108(this);
	}
}
