/*
 * Finds the root object named "feedbackText" at start. ApplyDamage writes a fixed message into its
 * GUIText.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TerrainGameLogic : MonoBehaviour
{
	private object feedbackText;

	public virtual void Start()
	{
		// The leading slash limits the search to root-level objects.
		this.feedbackText = GameObject.Find("/feedbackText");
	}

	public virtual void ApplyDamage()
	{
		string text = "burn baby burn!";
		// The field is typed object, so guiText is read and text set at run time by name.
		object property = RuntimeServices.GetProperty(this.feedbackText, "guiText");
		RuntimeServices.SetProperty(property, "text", text);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]
		{
			new UnityRuntimeServices.MemberValueTypeChange(this.feedbackText, "guiText", property)
		});
	}

	public virtual void Main()
	{
	}
}
