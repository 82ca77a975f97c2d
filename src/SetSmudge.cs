/*
 * Holds eleven smudge textures, cameraSmudge0 to cameraSmudge10. SetCameraSmudge passes the
 * requested which value and this component to its coroutine object.
 */
using System;
using UnityEngine;

[Serializable]
public class SetSmudge : MonoBehaviour
{
	public Texture2D cameraSmudge0;
	public Texture2D cameraSmudge1;
	public Texture2D cameraSmudge2;
	public Texture2D cameraSmudge3;
	public Texture2D cameraSmudge4;
	public Texture2D cameraSmudge5;
	public Texture2D cameraSmudge6;
	public Texture2D cameraSmudge7;
	public Texture2D cameraSmudge8;
	public Texture2D cameraSmudge9;
	public Texture2D cameraSmudge10;
	public CompilerGenerated.SetCameraSmudge___generator97 SetCameraSmudge(object which)
	{
		return new CompilerGenerated.SetCameraSmudge___generator97(which, this);
	}
	public void Main()
	{
	}
}
