/*
 * Shows the hover texture while the pointer is over this GUI element and restores the texture it
 * had at Start on exit.
 */
using UnityEngine;

[System.Serializable]
public class buttonHover : MonoBehaviour
{
	private Texture2D norm;
	public Texture2D hover;
	
	public void Start() {
		norm = (Texture2D)guiTexture.texture;
	}
	
	public void OnMouseOver() {
		guiTexture.texture = hover;
	}
	
	public void OnMouseExit() {
		guiTexture.texture = norm;
	}
}
