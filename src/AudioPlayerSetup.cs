/*
 * Plays looping-free background music for the menu and the game by creating a new object with an
 * AudioSource for each request, and keeps only the newest of these in goHolder. Start plays the
 * menu clip. StopAudio destroys just that newest holder, so it must run before the other clip is
 * started if only one track should sound. Main fills the static iAudioPlayer by searching the
 * scene, and quitting clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioPlayerSetup : MonoBehaviour
{
	public static AudioPlayerSetup iAudioPlayer;

	/// <summary>
	/// The object made by the most recent PlayGameAudio or PlayMenuAudio call. Each call overwrites
	/// it.
	/// </summary>
	private GameObject goHolder;

	public AudioClip GameAudio;

	public AudioClip MenuAudio;

	public virtual void OnApplicationQuit()
	{
		AudioPlayerSetup.iAudioPlayer = null;
	}

	public virtual void Awake()
	{
		// Keeps this component's object alive across level loads, so the fields set in the
		// inspector stay available.
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Start()
	{
		this.PlayMenuAudio();
	}

	public virtual void PlayGameAudio()
	{
		GameObject gameObject = new GameObject("GameAudio");
		gameObject.AddComponent("AudioSource");
		gameObject.audio.clip = this.GameAudio;
		// The music ignores the listener's volume, so lowering that volume does not quiet it.
		gameObject.audio.ignoreListenerVolume = true;
		gameObject.audio.Play();
		this.goHolder = gameObject;
	}

	public virtual void PlayMenuAudio()
	{
		GameObject gameObject = new GameObject("MenuAudio");
		gameObject.AddComponent("AudioSource");
		gameObject.audio.clip = this.MenuAudio;
		gameObject.audio.ignoreListenerVolume = true;
		gameObject.audio.Play();
		this.goHolder = gameObject;
	}

	public virtual void StopAudio()
	{
		UnityEngine.Object.Destroy(this.goHolder);
	}

	public virtual void Main()
	{
		AudioPlayerSetup.iAudioPlayer = (AudioPlayerSetup)UnityEngine.Object.FindObjectOfType(typeof(AudioPlayerSetup));
	}
}
