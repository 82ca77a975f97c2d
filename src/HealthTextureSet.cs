/*
 * Shows armour as a frame of an animated health texture. It starts at frame 21, and
 * SetHealthTexture jumps to the frame it is given and raises a warning sound below 8.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class HealthTextureSet : MonoBehaviour
{
	private object adj;

	private bool hasSet = true;

	public Texture2D texture;

	public virtual void Start()
	{
		// Frame 21 is shown at the start of a level.
		this.texture.frame = 21;
		this.adj = 21;
	}

	public virtual void Reset()
	{
		// Editor Reset callback: it fills texture from the renderer's material when one exists.
		if (renderer != null)
		{
			this.texture = (Texture2D)renderer.sharedMaterial.mainTexture;
		}
	}

	public virtual void SetHealthTexture(object frm)
	{
		this.PlayWarning(frm);
		// For example, frm 4 gives round(20) − 1 = 19.
		this.adj = Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", frm, 5))) - 1f;
		this.hasSet = false;
		this.texture.frame = RuntimeServices.UnboxInt32(frm);
	}

	public virtual void PlayWarning(object amt)
	{
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", amt, 8)))
		{
			// The sound is requested through GameManager's shared field rather than played here.
			GameManager.playWhichTurretSound = "armorWarning";
		}
	}

	public virtual void Main()
	{
	}
}
