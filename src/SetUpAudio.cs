/*
 * Sets the global listener volume to full, 1, once on Start.
 */
using System;
using UnityEngine;

[Serializable]
public class SetUpAudio : MonoBehaviour
{
	public void Start()
	{
		AudioListener.volume = 1f;
	}
	public void Main()
	{
	}
}
