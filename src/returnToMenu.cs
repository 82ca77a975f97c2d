/*
 * Releasing the mouse here loads GameStart through LevelLoadFade with a black fade.
 */
using UnityEngine;

[System.Serializable]
public class returnToMenu : MonoBehaviour
{
	public void OnMouseUp()
	{
		LevelLoadFade.FadeAndLoadLevel("GameStart", Color.black, 0.5f);
	}
}
