/*
 * Plays an announcement clip on this object's AudioSource whenever another script writes a clip
 * name to GameManager.playWhichTurretSound, which works as a one-slot request channel checked
 * every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayTurretSounds : MonoBehaviour
{
	public AudioClip directHit;
	public AudioClip radiusHit;
	public AudioClip armorWarning;
	public AudioClip turretDestroyed;
	public AudioClip nukeDeployed;
	public AudioClip nukeEnabled;
	public AudioClip wellDone;
	public AudioClip armourRestored;
	public AudioClip bonusAnnounce;
	public void Update()
	{
		string text = GameManager.playWhichTurretSound;
		if (text == "directHit")
		{
			audio.clip = directHit;
			// Play restarts the source, so a new request cuts off any clip still playing.
			audio.Play();
		}
		else if (text == "radiusHit")
		{
			audio.clip = radiusHit;
			audio.Play();
		}
		else if (text == "armorWarning")
		{
			audio.clip = armorWarning;
			audio.Play();
		}
		else if (text == "turretDestroyed")
		{
			audio.clip = turretDestroyed;
			audio.Play();
		}
		else if (text == "nukeDeployed")
		{
			audio.clip = nukeDeployed;
			audio.Play();
		}
		else if (text == "nukeEnabled")
		{
			audio.clip = nukeEnabled;
			audio.Play();
		}
		else if (text == "wellDone")
		{
			audio.clip = wellDone;
			audio.Play();
		}
		else if (text == "armourRestored")
		{
			audio.clip = armourRestored;
			audio.Play();
		}
		else
		{
			if (text == "bonusAnnounce")
			{
				audio.clip = bonusAnnounce;
				audio.Play();
			}
		}
		// Clearing the name after every check makes each request play once. A name that matches no
		// branch is simply dropped.
		GameManager.playWhichTurretSound = "";
	}
	public void Main()
	{
	}
}
