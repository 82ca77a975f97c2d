/*
 * Quits the application when clicked and swaps its GUI texture between overStart and normalStart
 * as the pointer enters and leaves.
 */
using UnityEngine;
using Boo.Lang.Runtime;

#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class YesButton : MonoBehaviour
{
    public Texture2D overStart;
    public Texture2D normalStart;
    
    public YesButton()
    {
    }
    
    public void OnMouseDown()
    {
        Application.Quit();
    }
    
    public void OnMouseEnter()
    {
        // Sets the property by name at run time on this object's GUI element.
        RuntimeServices.SetProperty(guiElement, "texture", overStart);
    }
    
    public void OnMouseExit()
    {
        RuntimeServices.SetProperty(guiElement, "texture", normalStart);
    }
    
    public void Main()
    {
    }
}
