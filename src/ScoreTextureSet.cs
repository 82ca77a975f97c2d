/*
 * Shows a score as a frame of an animated texture. It starts at frame 0, and SetScoreTexture sets
 * the frame from a boxed number.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreTextureSet : MonoBehaviour
{
	public Texture2D texture;

	public virtual void Start()
	{
		this.texture.frame = 0;
	}

	public virtual void SetScoreTexture(object frm)
	{
		// The boxed value is converted to int at run time.
		this.texture.frame = RuntimeServices.UnboxInt32(frm);
	}

	public virtual void Main()
	{
	}
}
