/*
 * Help button that swaps hover textures and fades a help screen's alpha up toward 0.5 while the
 * mouse is over it and back toward 0 when it leaves. Fading waits for a one-second initial delay.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class HelpButton : MonoBehaviour
{
	/// <summary>
	/// Time remaining in the current fade. It is shared by both directions and reset only when a
	/// fade completes, so leaving mid-fade continues from the remaining time.
	/// </summary>
	private float timeLeft = 0.5f;

	/// <summary>
	/// Set on mouse enter and cleared on exit. Update reads it each frame to choose the fade
	/// direction.
	/// </summary>
	private bool mouseIn = false;

	public Texture2D overStart;

	public Texture2D normalStart;

	public GUITexture helpScreen;

	public float fadeDuration = 0.5f;

	public float initialDelay = 1f;

	public virtual void Awake()
	{
		this.timeLeft = this.fadeDuration;
	}

	public virtual void Update()
	{
		if (this.initialDelay > 0f)
		{
			this.initialDelay -= Time.deltaTime;
		}
		else if (this.mouseIn)
		{
			this.fade(true);
		}
		else
		{
			this.fade(false);
		}
	}

	public virtual void OnMouseEnter()
	{
		RuntimeServices.SetProperty(this.guiElement, "texture", overStart);
		this.mouseIn = true;
	}

	public virtual void OnMouseExit()
	{
		this.mouseIn = false;
		RuntimeServices.SetProperty(this.guiElement, "texture", normalStart);
	}

	public virtual void fade(bool dir)
	{
		object ratio = null;
		if (dir)
		{
			// Fade-in stops once alpha reaches 0.5, the most opaque the screen gets.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(this.helpScreen.guiElement, "color"), "a"), 0.5f)))
			{
				this.timeLeft -= Time.deltaTime;
				// ratio goes from 1 to 0, so alpha = 0.5 − ratio/2 rises from 0 to 0.5. Halfway
				// through a 0.5 s fade it is 0.25.
				ratio = this.timeLeft / this.fadeDuration;
				object value = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0.5f, RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2f));
				object property = RuntimeServices.GetProperty(this.helpScreen.guiElement, "color");
				RuntimeServices.SetProperty(property, "a", value);
				// The color struct copy is written back to the help screen's element so the new
				// alpha takes effect.
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
				{
					new UnityRuntimeServices.MemberValueTypeChange(this.helpScreen.guiElement, "color", property)
				});
			}
			else
			{
				this.timeLeft = this.fadeDuration;
			}
		}
		else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.GetProperty(RuntimeServices.GetProperty(this.helpScreen.guiElement, "color"), "a"), 0)))
		{
			this.timeLeft -= Time.deltaTime;
			ratio = this.timeLeft / this.fadeDuration;
			object value2 = RuntimeServices.InvokeBinaryOperator("op_Division", ratio, 2f);
			object property2 = RuntimeServices.GetProperty(this.helpScreen.guiElement, "color");
			RuntimeServices.SetProperty(property2, "a", value2);
			UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
			{
				new UnityRuntimeServices.MemberValueTypeChange(this.helpScreen.guiElement, "color", property2)
			});
		}
		else
		{
			// A finished fade resets the timer so the next fade starts from the full duration.
			this.timeLeft = this.fadeDuration;
		}
	}

	public virtual void Main()
	{
	}
}
