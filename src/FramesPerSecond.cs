/*
 * Shows in this object's GUIText the average of per-frame rates gathered over each updateInterval
 * seconds, then restarts the count.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class FramesPerSecond : UnityEngine.MonoBehaviour
{
	private float accum = 0;

	private int frames = 0;

	private float timeleft;

	public float updateInterval = 0.5f;

	public FramesPerSecond()
	{
		accum = 0f;
		frames = 0;
		updateInterval = 0.5f;
	}

	public void Start()
	{
		if (!guiText)
		{
			UnityEngine.MonoBehaviour.print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}

	public void Update()
	{
		timeleft -= UnityEngine.Time.deltaTime;
		// Each frame adds timeScale ÷ deltaTime; e.g. deltaTime 0.02 at timeScale 1 adds 50.
		accum += UnityEngine.Time.timeScale / UnityEngine.Time.deltaTime;
		frames = checked(frames + 1);
		if (timeleft <= 0f)
		{
			// Rounded mean: accum 1500 over 30 frames shows 50.
			guiText.text = RuntimeServices.op_Addition(string.Empty, UnityEngine.Mathf.Round(accum / frames).ToString());
			timeleft = updateInterval;
			accum = 0f;
			frames = 0;
		}
	}

	public void Main()
	{
	}
}
