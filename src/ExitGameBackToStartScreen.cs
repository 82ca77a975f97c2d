/*
 * On each frame the Escape key is held, counts an escape, restores normal time, stops the game
 * timer and game audio, starts menu audio and loads GameStart.
 */
using System;
using UnityEngine;

[Serializable()]
public class ExitGameBackToStartScreen : UnityEngine.MonoBehaviour {
	
	public ExitGameBackToStartScreen() {
	}

	public virtual void Update()
	{
		if ( (Input.GetKey("escape")) )
		{
			GameManager.howManyEscapes+=1;
			Time.timeScale = 1f;
			GameManager.instance.StopResetTimer();
			GameManager.instance.StopGameAudio();
			GameManager.instance.PlayMenuAudio();
			Application.LoadLevel("GameStart");
		}
		
	}

	public virtual void Main()
	{
	}

}
