/*
 * Fades an AudioSource from volume 0.5 to silence over one second once DoFadeOut is called.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeOutAudio : MonoBehaviour
{
	/// <summary>
	/// These fields are static, so one DoFadeOut call starts the fade on every instance, all timed
	/// from the same start.
	/// </summary>
	public static bool doIt;

	private static float startTime;

	public virtual void Update()
	{
		if (FadeOutAudio.doIt)
		{
			this.FadeOut();
		}
	}

	public virtual void FadeOut()
	{
		// Lerp clamps t to [0,1]. Half a second after DoFadeOut the volume is 0.25, and from one
		// second on it stays at 0.
		audio.volume = Mathf.Lerp(0.5f, 0f, Time.time - FadeOutAudio.startTime);
	}

	public static void DoFadeOut()
	{
		FadeOutAudio.doIt = true;
		FadeOutAudio.startTime = Time.time;
	}

	public virtual void Main()
	{
	}
}
