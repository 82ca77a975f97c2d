/*
 * Makes the mouse cursor visible when this object wakes.
 */
using System;
using UnityEngine;

[Serializable]
public class SetCursor : MonoBehaviour
{
	public virtual void Awake()
	{
		Screen.showCursor = true;
	}

	public virtual void Main()
	{
	}
}
