/*
 * Fades a GUI element's alpha up toward 0.5 while the "i" key is held and down toward 0 otherwise,
 * after an initial delay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FadeIn : MonoBehaviour
{
	/// <summary>
	/// Seconds left in the current fade. Both directions share it, and it is reset to fadeDuration
	/// only when a fade reaches its end, so reversing mid-fade carries on from the time that
	/// remains.
	/// </summary>
	private float timeLeft = 0.5f;

	public string buttonName = "Fire1";

	public float fadeDuration = 0.5f;

	public float initialDelay = 5f;

	public virtual void Awake()
	{
		this.timeLeft = this.fadeDuration;
	}

	public virtual void Update()
	{
		// No fading happens until initialDelay (5 s by default) has counted down.
		if (this.initialDelay > 0f)
		{
			this.initialDelay -= Time.deltaTime;
		}
		else if (Input.GetKey("i"))
		{
			this.fade(true);
		}
		else
		{
			this.fade(false);
		}
	}

	public virtual void fade(bool direction)
	{
		object ratio = null;
		if (direction)
		{
			// Fade-in runs only while alpha is below 0.5.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(this.guiElement, "color"), "a"), 0.5f)))
			{
				this.timeLeft -= Time.deltaTime;
				// ratio falls from 1 to 0 as timeLeft runs out, so alpha = 0.5 − ratio/2 rises
				// from 0 to 0.5. With fadeDuration 0.5, after 0.25 s ratio is 0.5 and alpha is
				// 0.25.
				ratio = this.timeLeft / this.fadeDuration;
				object value = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0.5f, RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2f));
				object property = RuntimeServices.GetProperty(this.guiElement, "color");
				RuntimeServices.SetProperty(property, "a", value);
				// color is a struct, so the modified copy has to be written back to the element
				// for the change to show.
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(this.guiElement, "color", property)
				});
			}
			else
			{
				this.timeLeft = this.fadeDuration;
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(this.guiElement, "color"), "a"), 0)))
		{
			this.timeLeft -= Time.deltaTime;
			ratio = this.timeLeft / this.fadeDuration;
			// On fade-out alpha = ratio/2, which drops from 0.5 to 0 over fadeDuration.
			object value2 = RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2f);
			object property2 = RuntimeServices.GetProperty(this.guiElement, "color");
			RuntimeServices.SetProperty(property2, "a", value2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(this.guiElement, "color", property2)
			});
		}
		else
		{
			this.timeLeft = this.fadeDuration;
		}
	}

	public virtual void Main()
	{
	}
}
