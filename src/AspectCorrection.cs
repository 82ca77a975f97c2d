/*
 * Widens or narrows this object's GUI element so its texture keeps its own proportions under the
 * main camera's aspect; Awake applies it once.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class AspectCorrection : UnityEngine.MonoBehaviour
{
	public AspectCorrection()
	{
	}

	public void Awake()
	{
		RefreshAspect();
	}

	public void RefreshAspect()
	{
		float inverseAspect = 1 / UnityEngine.Camera.main.aspect;
		UnityEngine.Vector3 localScale = transform.localScale;
		// x = y ÷ aspect × texture width ÷ texture height, via late-bound calls; e.g. aspect 16/9,
		// y 1, a 256×128 texture gives 0.5625 × 2 = 1.125.
		localScale.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.InvokeBinaryOperator("op_Multiply", transform.localScale.y * inverseAspect, RuntimeServices.GetProperty(RuntimeServices.GetProperty(guiElement, "texture"), "width")), RuntimeServices.GetProperty(RuntimeServices.GetProperty(guiElement, "texture"), "height")));
		transform.localScale = localScale;
		transform.position = transform.localPosition;
	}

	public void Main()
	{
	}
}
