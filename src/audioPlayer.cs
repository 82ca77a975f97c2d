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
				break;			
		}
		// The request is cleared every frame, so each one plays once. Names other than
		// "beenDestroyed" are dropped.
		GameManager.playWhichTurretSound = "";
	}
}
