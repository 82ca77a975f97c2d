/*
 * Cycles a help screen between two textures on each mouse release using a cross-fade. OnMouseUp
 * picks the target texture and sets fading, and Update then calls fade every frame until fade
 * clears the flag. fade lowers alpha until it reaches zero, swaps in the target texture, and
 * raises alpha back to one.
 */
using UnityEngine;

[System.Serializable]
public class changeHelpPage : MonoBehaviour
{
	private Texture2D helpFade;
	private bool fading = false;
	private int whichpage = 1;
	public Texture2D help1;
	public Texture2D help2;
	public Transform helpscreen;

	public void Start()
	{
		whichpage = 1;
		helpFade = (Texture2D)helpscreen.guiTexture.texture;
	}
	
	public void OnMouseUp()
	{
		// The page wraps from 2 back to 1, so clicks alternate 1, 2, 1.
		whichpage++;
		if (whichpage > 2)
		{
			whichpage = 1;
		}
		
		switch (whichpage)
		{
			case 1:
				helpFade = help1;
				fading = true;
				break;
			case 2:
				helpFade = help2;
				fading = true;
				break;
		}
	}
	
	public void Update()
	{
		if (fading) {
			fade(helpscreen.guiTexture, helpFade);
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
				// Alpha falls at 3 per second, so a full fade-out takes about a third of a second.
				fadeColor.a -= Time.deltaTime * 3;
				fadeItem.color = fadeColor;
			}
			else
			{
				fadeItem.texture = fadeTexture;
			}
		}
		
		// This check runs after the swap above, so fade-in starts in the same frame the texture
		// changes.
		if (fadeTexture == fadeItem.texture)
		{
			if (fadeItem.color.a < 1.0f)
			{
				fadeColor = fadeItem.color;
				fadeColor.a += Time.deltaTime * 3;
				fadeItem.color = fadeColor;
			}
			else
			{
				fading = false; //once colour is reached, fading process has stopped
				fadeColor = fadeItem.color;
				// The last step can overshoot 1, so alpha is pinned to exactly 1.
				fadeColor.a = 1;
				fadeItem.color = fadeColor;
			}
		}
	}
}
