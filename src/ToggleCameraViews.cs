/*
 * Swaps which of two child cameras fills the screen each time the left command key is released.
 * Start looks up PanoCamera and turret/barrel/barrelCamera under this object. Update sets each
 * one's viewport rect through its camera component, and toggleView records which layout is
 * showing.
 */
using System;
using UnityEngine;

[Serializable]
public class ToggleCameraViews : MonoBehaviour
{
	/// <summary>
	/// When false, the next release gives the pano camera the main view and the barrel camera the
	/// inset. The scene's own rects stay in place until the first release.
	/// </summary>
	private bool toggleView = false;
	private object panoCam;
	private object barrelCam;
	public ToggleCameraViews() {
		___initializer();
	}
	public void Start()
	{
		panoCam = transform.Find("PanoCamera");
		barrelCam = transform.Find("turret/barrel/barrelCamera");
	}
	public void Update()
	{
		Rect panoMainRect;
		object panoCamera;
		Rect barrelInsetRect;
		object barrelCamera;
		Rect panoInsetRect;
		object panoCameraSwapped;
		Rect barrelMainRect;
		object barrelCameraSwapped;
		// GetKeyUp is true only in the frame the key is released, so holding the key does not flip
		// the views every frame.
		if (UnityEngine.Input.GetKeyUp("left cmd"))
		{
			if (!toggleView)
			{
				// The main view starts 30.5% up the screen and spans the full width. The inset
				// sits at the bottom left, 39.3% wide and 28% tall.
				panoMainRect = new UnityEngine.Rect(0, 0.305f, 1, 0.9f);
				panoCamera = Boo.Lang.Runtime.RuntimeServices.GetProperty(panoCam, "camera");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(panoCamera, "rect", panoMainRect);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(panoCam, "camera", panoCamera) });
				barrelInsetRect = new UnityEngine.Rect(0, 0, 0.393f, 0.28f);
				barrelCamera = Boo.Lang.Runtime.RuntimeServices.GetProperty(barrelCam, "camera");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(barrelCamera, "rect", barrelInsetRect);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(barrelCam, "camera", barrelCamera) });
				toggleView = true;
			}
			else
			{
				// These are the same two rects as above, assigned to the other camera.
				panoInsetRect = new UnityEngine.Rect(0, 0, 0.393f, 0.28f);
				panoCameraSwapped = Boo.Lang.Runtime.RuntimeServices.GetProperty(panoCam, "camera");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(panoCameraSwapped, "rect", panoInsetRect);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(panoCam, "camera", panoCameraSwapped) });
				barrelMainRect = new UnityEngine.Rect(0, 0.305f, 1, 0.9f);
				barrelCameraSwapped = Boo.Lang.Runtime.RuntimeServices.GetProperty(barrelCam, "camera");
				Boo.Lang.Runtime.RuntimeServices.SetProperty(barrelCameraSwapped, "rect", barrelMainRect);
				UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[1] { new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(barrelCam, "camera", barrelCameraSwapped) });
				toggleView = false;
			}
		}
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		toggleView = false;
	}
}
