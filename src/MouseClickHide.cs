/*
 * A click disables this object's own GUI element.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MouseClickHide : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		RuntimeServices.SetProperty(guiElement, "enabled", false);
	}

	public virtual void Main()
	{
	}
}
