using System;
using UnityEngine;

[Serializable]
public class FadeOutAudio : MonoBehaviour
{
	public static bool doIt;

	public virtual void Update()
	{
		if (FadeOutAudio.doIt)
		{
			this.FadeOut();
		}
	}

	public virtual void FadeOut()
	{
		((AudioSource)((Component)this).audio).volume = Mathf.Lerp(0.5f, 0f, Time.time);
	}

	public static void DoFadeOut()
	{
		FadeOutAudio.doIt = true;
	}

	public virtual void Main()
	{
	}
}
