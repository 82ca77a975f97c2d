/*
 * Sets the frame of a timer texture, starting at frame 1 and changing on each SetTimerTexture
 * call.
 */
using UnityEngine;
using Boo.Lang.Runtime;

#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class TimerTextureSet : MonoBehaviour
{
    public Texture2D texture;
    
    public TimerTextureSet()
    {
    }
    
    public void Start ()
    {
	    texture.frame = 1;
    }
    
    public void SetTimerTexture (object frm)
    {
	    // frm must hold a boxed integer.
	    texture.frame = RuntimeServices.UnboxInt32(frm);
    }
    
    public void Main()
    {
    }
}
