/*
 * Shakes this object's local y position and z tilt after SetHit, then puts both back. SetHit
 * snapshots the current y and z angle and arms the shake. Update then drives a sine bob whose
 * amplitude shrinks each cycle, plus a slower tilt sine, until numberOfWobbles cycles finish and
 * the snapshot is restored.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraShake : MonoBehaviour
{
	private bool isHit = false;
	private float hitTime = 0;
	private float tiltHitTime = 0;
	private float originalPosition = 0;
	private float originalTilt = 0;
	private float wobbleDistance = 0;
	private int wobbleNumber = 0;
	public float startingWobbleDistance = 0.8f;
	public float distanceDecrease = 0.5f;
	public float wobbleSpeed = 55;
	public int numberOfWobbles = 3;
	public float tiltAmplifier = 1.8f;
	public CameraShake() {
		___initializer();
	}
	public void Update()
	{
		if (isHit)
		{
			// One bob cycle ends when this phase passes 2π, which at wobbleSpeed 55 is about 0.114
			// s.
			float wobblePhase = (UnityEngine.Time.time - hitTime) * wobbleSpeed;
			float tiltPhase = (UnityEngine.Time.time - tiltHitTime) * wobbleSpeed;
			float newY = originalPosition + UnityEngine.Mathf.Sin(wobblePhase) * wobbleDistance;
			Vector3 localPosition = transform.localPosition;
			float newTilt;
			Vector3 eulerAngles;
			float restoredY;
			Vector3 restoredPosition;
			float restoredTilt;
			Vector3 restoredAngles;
			localPosition.y = newY;
			transform.localPosition = localPosition;
			// tiltHitTime is not reset per cycle, so after 3 wobbles tiltPhase is about 6π;
			// dividing by 6 gives about π, so the tilt traces roughly half a sine and ends near
			// originalTilt.
			newTilt = originalTilt + UnityEngine.Mathf.Sin(tiltPhase / checked(numberOfWobbles * 2)) * tiltAmplifier;
			eulerAngles = transform.eulerAngles;
			eulerAngles.z = newTilt;
			transform.eulerAngles = eulerAngles;
			if (wobblePhase > UnityEngine.Mathf.PI * 2f)
			{
				hitTime = UnityEngine.Time.time;
				// With the defaults the bob amplitude is 0.8, then 0.4, then 0.2.
				wobbleDistance *= distanceDecrease;
				wobbleNumber = checked(wobbleNumber - 1);
				// On the last cycle both axes snap back to the snapshot instead of keeping the
				// sine's final value.
				if (wobbleNumber == 0)
				{
					isHit = false;
					restoredY = originalPosition;
					restoredPosition = transform.localPosition;
					restoredPosition.y = restoredY;
					transform.localPosition = restoredPosition;
					restoredTilt = originalTilt;
					restoredAngles = transform.eulerAngles;
					restoredAngles.z = restoredTilt;
					transform.eulerAngles = restoredAngles;
				}
			}
		}
	}
	/// <summary>
	/// Calling this again mid-shake restarts the shake from the current, already displaced,
	/// position and tilt.
	/// </summary>
	public void SetHit()
	{
		isHit = true;
		hitTime = UnityEngine.Time.time;
		tiltHitTime = UnityEngine.Time.time;
		originalPosition = transform.localPosition.y;
		originalTilt = transform.eulerAngles.z;
		wobbleNumber = numberOfWobbles;
		wobbleDistance = startingWobbleDistance;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		isHit = false;
		hitTime = 0;
		tiltHitTime = 0;
		originalPosition = 0;
		originalTilt = 0;
		wobbleDistance = 0;
		wobbleNumber = 0;
		startingWobbleDistance = 0.8f;
		distanceDecrease = 0.5f;
		wobbleSpeed = 55;
		numberOfWobbles = 3;
		tiltAmplifier = 1.8f;
	}
}
