/*
 * PlayNow plays this object's AudioSource from the start whenever it is called.
 */
using System;
using UnityEngine;

[Serializable]
public class StartSound : MonoBehaviour
{
	public void PlayNow()
	{
		audio.Play();
	}
	public void Main()
	{
	}
}
