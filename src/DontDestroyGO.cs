/*
 * Keeps this object alive when a new level loads.
 */
using System;
using UnityEngine;

[Serializable]
public class DontDestroyGO : MonoBehaviour
{
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Main()
	{
	}
}
