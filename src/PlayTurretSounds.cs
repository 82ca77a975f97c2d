using System;
using UnityEngine;

/// <summary>
/// Plays one announcer clip per frame from the name in GameManager.playWhichTurretSound.
/// </summary>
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
		// Unknown names play nothing.
		if (text == "directHit")
		{
			((Component) this).audio.clip = directHit;
			((Component) this).audio.Play();
		}
		else if (text == "radiusHit")
		{
			((Component) this).audio.clip = radiusHit;
			((Component) this).audio.Play();
		}
		else if (text == "armorWarning")
		{
			((Component) this).audio.clip = armorWarning;
			((Component) this).audio.Play();
		}
		else if (text == "turretDestroyed")
		{
			((Component) this).audio.clip = turretDestroyed;
			((Component) this).audio.Play();
		}
		else if (text == "nukeDeployed")
		{
			((Component) this).audio.clip = nukeDeployed;
			((Component) this).audio.Play();
		}
		else if (text == "nukeEnabled")
		{
			((Component) this).audio.clip = nukeEnabled;
			((Component) this).audio.Play();
		}
		else if (text == "wellDone")
		{
			((Component) this).audio.clip = wellDone;
			((Component) this).audio.Play();
		}
		else if (text == "armourRestored")
		{
			((Component) this).audio.clip = armourRestored;
			((Component) this).audio.Play();
		}
		else
		{
			if (text == "bonusAnnounce")
			{
				((Component) this).audio.clip = bonusAnnounce;
				((Component) this).audio.Play();
			}
		}
		// Cleared every frame so a request plays once; a request made after this runs in a frame
		// is picked up next frame, and two requests in one frame keep only the last.
		GameManager.playWhichTurretSound = "";
	}
	public void Main()
	{
	}
}
