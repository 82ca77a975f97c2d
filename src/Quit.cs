/*
 * A click closes the application.
 */
using System;
using UnityEngine;

[Serializable]
public class Quit : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}

	public virtual void Update()
	{
		StartCoroutine_Auto(this.Waiting().GetEnumerator());
	}

	public virtual CompilerGenerated.Waiting___generator105 Waiting()
	{
		return new CompilerGenerated.Waiting___generator105();
	}

	public virtual void Main()
	{
	}
}
