/*
 * Releasing the mouse here loads HelpScreen through LevelLoadFade with a black fade.
 */
using UnityEngine;

[System.Serializable]
public class loadInstructions : MonoBehaviour
{
	public void OnMouseUp()
	{
		LevelLoadFade.FadeAndLoadLevel("HelpScreen", Color.black, 0.5f);
	}
}
