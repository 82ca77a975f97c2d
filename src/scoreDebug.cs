/*
 * Writes GameManager.gameScore into this object's GUI text every frame, so the display tracks the
 * current score.
 */
using UnityEngine;

#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class scoreDebug : MonoBehaviour
{
    public scoreDebug()
    {
    }
    
    public void Update()
    {
        guiText.text = GameManager.gameScore.ToString();
    }
    
    public void Main()
    {
    }
}
