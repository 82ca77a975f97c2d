/*
 * Pitches this object about its local x axis while PitchUp or PitchDown is held, keeping a running
 * pitch in currentAngle between minAngle and maxAngle. Update polls input each frame and calls
 * PitchMe, which works out a clamped step, rotates the transform, then copies the new world x
 * angle onto the child found as shootFrom in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class BarrelPitch_notwork : MonoBehaviour
{
	private object remainingAngle;
	private object deltaAngle;
	private object shootFrom;
	public bool tiltRight = true;
	public float tiltSpeed = 50;
	public float maxAngle = 15;
	public float minAngle = -15;
	/// <summary>
	/// Running pitch in degrees from the starting orientation; PitchMe is the only method that
	/// changes it, and it is never set from the transform's actual angle.
	/// </summary>
	public float currentAngle = 0;
	public BarrelPitch_notwork() {
		___initializer();
	}
	public void Start()
	{
		shootFrom = transform.Find("shootFrom");
	}
	public void Update()
	{
		// PitchUp is tested first, so holding both buttons only pitches up.
		if (UnityEngine.Input.GetButton("PitchUp"))
		{
			MonoBehaviour.print("up arrow key is held down");
			PitchMe("up");
		}
		else
		{
			if (UnityEngine.Input.GetButton("PitchDown"))
			{
				MonoBehaviour.print("down arrow key is held down");
				PitchMe("down");
			}
		}
	}
	/// <summary>
	/// Any argument other than "up" pitches down. Each call moves by tiltSpeed * deltaTime, capped
	/// at the distance from currentAngle to maxAngle going up and to minAngle going down; at 50 and
	/// a 0.02 s frame that is 1 degree.
	/// </summary>
	public void PitchMe(object pitchDir)
	{
		object direction = null;
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "up"))
		{
			direction = 1;
		}
		else
		{
			direction = -1;
		}
		deltaAngle = tiltSpeed * UnityEngine.Time.deltaTime;
		// At currentAngle 14.5 going up, remaining is 0.5, so a 1-degree frame step shrinks to 0.5
		// and lands exactly on 15; later up calls then move by 0.
		remainingAngle = UnityEngine.Mathf.Abs((Boo.Lang.Runtime.RuntimeServices.EqualityOperator(pitchDir, "up") ? maxAngle : minAngle) - currentAngle);
		deltaAngle = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Mathf.Min(Convert.ToSingle(deltaAngle), Convert.ToSingle(remainingAngle)), direction);
		currentAngle = Convert.ToSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", currentAngle, deltaAngle));
		// Rotate with no space argument turns about the local x axis by the signed step.
		transform.Rotate((UnityEngine.Vector3) Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", UnityEngine.Vector3.right, deltaAngle));
		// Copies only the barrel's world x angle onto shootFrom; shootFrom keeps its own y and z.
		Boo.Lang.Runtime.RuntimeServices.SetProperty(shootFrom, "eulerAngles", new UnityEngine.Vector3(transform.eulerAngles.x, Convert.ToSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(shootFrom, "eulerAngles"), "y")), Convert.ToSingle(Boo.Lang.Runtime.RuntimeServices.GetProperty(Boo.Lang.Runtime.RuntimeServices.GetProperty(shootFrom, "eulerAngles"), "z"))));
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		tiltRight = true;
		tiltSpeed = 50;
		maxAngle = 15;
		minAngle = -15;
		currentAngle = 0;
	}
}
