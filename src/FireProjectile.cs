/*
 * Lets the player change muzzle velocity with held buttons and start a firing coroutine, with one
 * shot at a time. Update starts Fire only while playerFired is false. SetFireState sets
 * playerFired and GameManager.playerProjectileInFlight together. Each velocity change is sent to
 * the GUI/velocity object as a SetVelocityTexture message, and Start sends the initial value the
 * same way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class FireProjectile : MonoBehaviour
{
	private bool playerFired;
	private object velocityGUI;
	/// <summary>
	/// Starts at 40; Update moves it up only below 71 and down only above 10.
	/// </summary>
	private float muzzleVelocity;
	private float maxMuzzleVelocity;
	public Rigidbody projectile;
	public FireProjectile() {
		___initializer();
	}
	public void Start()
	{
		velocityGUI = UnityEngine.GameObject.Find("GUI/velocity");
		UnityScript.Lang.UnityRuntimeServices.Invoke(velocityGUI, "SendMessage", new object[2] { "SetVelocityTexture", muzzleVelocity }, typeof(MonoBehaviour));
	}
	public void Update()
	{
		if (UnityEngine.Input.GetButton("Fire") && !playerFired)
		{
			StartCoroutine_Auto(Fire().GetEnumerator());
		}
		// FastModifier takes priority over SlowModifier. The rate is 30 units/s with FastModifier,
		// 1 with SlowModifier and 10 with neither, so a 0.02 s frame with no modifier adds 0.2.
		// Each bound is checked before the step is taken, so the value can finish one step above
		// 71 or below 10.
		if (UnityEngine.Input.GetButton("FastModifier"))
		{
			if (UnityEngine.Input.GetButton("VelocityUp"))
			{
				if (muzzleVelocity < maxMuzzleVelocity)
				{
					muzzleVelocity = muzzleVelocity + 0.1f * 300 * UnityEngine.Time.deltaTime;
					SetGUITextureDisplay(muzzleVelocity);
				}
			}
			else
			{
				if (UnityEngine.Input.GetButton("VelocityDown"))
				{
					if (muzzleVelocity > 10f)
					{
						muzzleVelocity = muzzleVelocity - 0.1f * 300 * UnityEngine.Time.deltaTime;
						SetGUITextureDisplay(muzzleVelocity);
					}
				}
			}
		}
		else
		{
			if (UnityEngine.Input.GetButton("SlowModifier"))
			{
				if (UnityEngine.Input.GetButton("VelocityUp"))
				{
					if (muzzleVelocity < maxMuzzleVelocity)
					{
						muzzleVelocity = muzzleVelocity + 0.1f * 10 * UnityEngine.Time.deltaTime;
						SetGUITextureDisplay(muzzleVelocity);
					}
				}
				else
				{
					if (UnityEngine.Input.GetButton("VelocityDown"))
					{
						if (muzzleVelocity > 10f)
						{
							muzzleVelocity = muzzleVelocity - 0.1f * 10 * UnityEngine.Time.deltaTime;
							SetGUITextureDisplay(muzzleVelocity);
						}
					}
				}
			}
			else
			{
				if (UnityEngine.Input.GetButton("VelocityUp"))
				{
					if (muzzleVelocity < maxMuzzleVelocity)
					{
						muzzleVelocity = muzzleVelocity + 0.1f * 100 * UnityEngine.Time.deltaTime;
						SetGUITextureDisplay(muzzleVelocity);
					}
				}
				else
				{
					if (UnityEngine.Input.GetButton("VelocityDown"))
					{
						if (muzzleVelocity > 10f)
						{
							muzzleVelocity = muzzleVelocity - 0.1f * 100 * UnityEngine.Time.deltaTime;
							SetGUITextureDisplay(muzzleVelocity);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Builds the coroutine object; Update calls GetEnumerator on it before starting it.
	/// </summary>
	public CompilerGenerated.Fire___generator95 Fire()
	{
		return new CompilerGenerated.Fire___generator95(this);
	}
	/// <summary>
	/// ProjectileAI sends this message with 1 after an impact, which reopens firing. Any other
	/// value marks a shot as in flight.
	/// </summary>
	public void SetFireState(object state)
	{
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(state, 1))
		{
			playerFired = false;
			GameManager.playerProjectileInFlight = false;
		}
		else
		{
			playerFired = true;
			GameManager.playerProjectileInFlight = true;
		}
	}
	public void SetGUITextureDisplay(object val)
	{
		UnityScript.Lang.UnityRuntimeServices.Invoke(velocityGUI, "SendMessage", new object[2] { "SetVelocityTexture", val }, typeof(MonoBehaviour));
	}
	/// <summary>
	/// Unlike Fire, this coroutine object receives only the delay and not this component.
	/// </summary>
	public CompilerGenerated.PlayNukeAudio___generator96 PlayNukeAudio(object delay)
	{
		return new CompilerGenerated.PlayNukeAudio___generator96(delay);
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		playerFired = false;
		muzzleVelocity = 40f;
		maxMuzzleVelocity = 71f;
	}
	/// <summary>
	/// These internal accessors let code in the same assembly read muzzleVelocity and set
	/// playerFired.
	/// </summary>
	internal float ___muzzleVelocity()
	{
		return muzzleVelocity;
	}
	internal void ___playerFired(bool value)
	{
		playerFired = value;
	}
}
