/*
 * Loads the "Demo" level two seconds after Main runs.
 */
using System;
using UnityEngine;

[Serializable]
public class SetUpGoTo : MonoBehaviour
{
	public virtual void Pause()
	{
		Application.LoadLevel("Demo");
	}

	public virtual void Main()
	{
		Invoke("Pause", 2f);
	}
}
