/*
 * Sets the frame of a velocity texture, starting at frame 61, with SetVelocityTexture choosing
 * later frames.
 */
using UnityEngine;
using Boo.Lang.Runtime;

#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class VelocityTextureSet : MonoBehaviour
{
    public Texture2D texture;
    
    public VelocityTextureSet()
    {
    }
    
    public void Start()
    {
        texture.frame = 61;
    }
    
    public void Reset()
    {
        if (renderer)
        {
            // An editor reset takes the renderer's shared material texture; the cast throws if
            // that texture is not a Texture2D.
            texture = (Texture2D) renderer.sharedMaterial.mainTexture;
        }
    }
    
    public void SetVelocityTexture(object frm)
    {
        texture.frame = RuntimeServices.UnboxInt32(frm);
    }
    
    public void Main()
    {
    }
}
