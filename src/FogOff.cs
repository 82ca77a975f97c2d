/*
 * Turns global fog off while this camera renders and back on afterwards.
 */
using System;

[Serializable]
public class FogOff : UnityEngine.MonoBehaviour
{
	public FogOff()
	{
	}

	public void OnPreRender()
	{
		UnityEngine.RenderSettings.fog = false;
	}

	public void OnPostRender()
	{
		UnityEngine.RenderSettings.fog = true;
	}

	public void Main()
	{
	}
}
