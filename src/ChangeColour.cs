/*
 * Pulses a GUIText's colour back and forth between color1 and color2. timer runs from 0 up to 1 at
 * speed per second, then back down.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeColour : MonoBehaviour
{
	public Color color1;

	public Color color2;

	private bool direction = false;

	private float timer = 0f;

	public float speed = 1f;

	public virtual void Update()
	{
		if (!this.direction)
		{
			this.timer += Time.deltaTime * this.speed;
		}
		else
		{
			this.timer -= Time.deltaTime * this.speed;
		}
		// The checks use >= 1 and <= 0, so a frame that overshoots still turns around. Lerp clamps
		// the overshoot, so the colour stays in range.
		if (!(this.timer < 1f))
		{
			this.direction = true;
		}
		if (!(this.timer > 0f))
		{
			this.direction = false;
		}
		guiText.material.color = Color.Lerp(this.color1, this.color2, this.timer);
	}

	public virtual void Main()
	{
	}
}
