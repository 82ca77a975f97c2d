/*
 * Cycles a demo screen through three textures on each mouse release, with a cross-fade driven from
 * Update. Alpha moves by a fixed 0.05 per frame rather than by time, so the fade speed follows the
 * frame rate. Alpha falls to zero, the texture is swapped, and alpha then rises to one, which
 * clears fading.
 */
using UnityEngine;

[System.Serializable]
public class changePageDemo : MonoBehaviour
{
	private int whichpage = 1;
	private Texture2D backgroundFade;
	private bool fading = false;
	public Texture2D screen1;
	public Texture2D screen2;
	public Texture2D screen3;
	public Transform demoscreen;
	
	public void Start()
	{
		whichpage = 1;
		// The first screen is shown at once, without a fade.
		demoscreen.guiTexture.texture = screen1;
	}
	
	public void OnMouseUp()
	{
		whichpage++;
		// The page wraps after 3, so clicks run 1, 2, 3, 1.
		if (whichpage > 3)
		{
			whichpage = 1;
		}
		
		switch (whichpage)
		{
		case 1:
			backgroundFade = screen1;
			fading = true;
			break;
		case 2:
			backgroundFade = screen2;
			fading = true;
			break;
		case 3:
			backgroundFade = screen3;
			fading = true;
			break;
		}
	}

	public void Update()
	{
		if (fading) {
			fade(demoscreen.guiTexture, backgroundFade);
		}
	}

	public void fade(object item, object fadeto)
	{
		GUITexture fadeItem = (GUITexture)item;
		Texture fadeTexture = (Texture)fadeto;
		Color fadeColor;

		if (fadeTexture != fadeItem.texture)
		{
			if (fadeItem.color.a > 0.0f)
			{
				fadeColor = fadeItem.color;
				// With a fixed step, alpha needs about twenty frames to fall from 1 to 0 before
				// the texture swaps.
				fadeColor.a -= 0.05f;
				fadeItem.color = fadeColor;
			}
			else
			{
				fadeItem.texture = fadeTexture;
			}
		}
		
		if (fadeTexture == fadeItem.texture)
		{
			if (fadeItem.color.a < 1.0f)
			{
				fadeColor = fadeItem.color;
				fadeColor.a += 0.05f;
				fadeItem.color = fadeColor;
			}
			else
			{
				fading = false; //once colour is reached, fading process has stopped
				fadeColor = fadeItem.color;
				// The last step can pass 1, so alpha is set to exactly 1.
				fadeColor.a = 1;
				fadeItem.color = fadeColor;
			}
		}
	}
}
