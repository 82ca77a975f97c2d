using UnityEngine;

[System.Serializable]
public class GoToStart : MonoBehaviour
{
	/// <summary>
	/// The level loads on the press itself, with no fade.
	/// </summary>
	public void OnMouseDown() // Using this let's us scrap all the AnimationState hackery after UI button is pressed.
	{
		Application.LoadLevel("GameStart");
	}
}
