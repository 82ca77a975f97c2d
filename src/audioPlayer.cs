using UnityEngine;

[System.Serializable]
public class AudioPlayer : MonoBehaviour
{
	public AudioClip beenDestroyed;
		
	public void Update()
	{
		switch (GameManager.playWhichTurretSound)
		{
			case "beenDestroyed":
				audio.clip = beenDestroyed;
				audio.Play();
				// The request is cleared once played, so it plays once. Other names are left for
				// the announcer (PlayTurretSounds).
				GameManager.playWhichTurretSound = "";
				break;			
		}
	}
}
