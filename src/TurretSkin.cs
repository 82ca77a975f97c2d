using System;
using UnityEngine;

/// <summary>
/// Receives "ChangeTexture" on a turret's own object: the texture goes on every renderer of the turret.
/// </summary>
[Serializable]
public class TurretSkin : MonoBehaviour
{
	public void ChangeTexture(Texture texture)
	{
		foreach (Renderer part in GetComponentsInChildren(typeof(Renderer)))
		{
			part.material.mainTexture = texture;
		}
	}

	public void Main()
	{
	}
}
