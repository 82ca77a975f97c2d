/*
 * Fades the screen to a texture or colour and then loads a level. Each static call spawns an
 * object named "Fade" that carries this component and a GUITexture, and hands the work to its
 * DoFade coroutine.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LevelLoadFade : MonoBehaviour
{
	public static void FadeAndLoadLevel(object level, Texture2D fadeTexture, float fadeLength)
	{
		// With a null texture it falls back to a plain white fade.
		if (fadeTexture == null)
		{
			LevelLoadFade.FadeAndLoadLevel(level, Color.white, fadeLength);
			return;
		}
		GameObject gameObject = new GameObject("Fade");
		gameObject.AddComponent(typeof(LevelLoadFade));
		gameObject.AddComponent(typeof(GUITexture));
		// Viewport centre, with z 1000 so the overlay draws above GUI elements that have a lower
		// z.
		gameObject.transform.position = new Vector3(0.5f, 0.5f, 1000f);
		RuntimeServices.SetProperty(gameObject.guiElement, "texture", fadeTexture);
		// DoFade is invoked by name at run time. The last argument is false because the caller
		// owns this texture.
		UnityRuntimeServices.Invoke(gameObject.GetComponent(typeof(LevelLoadFade)), "DoFade", new object[]
		{
			level,
			fadeLength,
			false
		}, typeof(MonoBehaviour));
	}

	public static void FadeAndLoadLevel(object level, Color color, float fadeLength)
	{
		// A 1×1 texture filled with the colour serves as the fade overlay.
		Texture2D texture2D = new Texture2D(1, 1);
		texture2D.SetPixel(0, 0, color);
		texture2D.Apply();
		GameObject gameObject = new GameObject("Fade");
		gameObject.AddComponent(typeof(LevelLoadFade));
		gameObject.AddComponent(typeof(GUITexture));
		gameObject.transform.position = new Vector3(0.5f, 0.5f, 1000f);
		RuntimeServices.SetProperty(gameObject.guiElement, "texture", texture2D);
		// The generated texture must outlive the level load. Passing true tells DoFade it may
		// destroy it.
		UnityEngine.Object.DontDestroyOnLoad(texture2D);
		UnityRuntimeServices.Invoke(gameObject.GetComponent(typeof(LevelLoadFade)), "DoFade", new object[]
		{
			level,
			fadeLength,
			true
		}, typeof(MonoBehaviour));
	}

	public virtual CompilerGenerated.DoFade___generator74 DoFade(object level, float fadeLength, bool destroyTexture)
	{
		return new CompilerGenerated.DoFade___generator74(level, fadeLength, destroyTexture, this);
	}

	public virtual void Main()
	{
	}
}
