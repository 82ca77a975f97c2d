using UnityEngine;

[System.Serializable]
public class LoadWebsiteBuy : MonoBehaviour
{
	/// <summary>
	/// The purchase page opens in the default browser on every press.
	/// </summary>
	public void OnMouseDown() // Using this let's us scrap all the AnimationState hackery after UI button is pressed.
	{
		Application.OpenURL("http://www.studio.example/turret_buy.aspx");
	}
}
