/*
 * Start builds a generator bound to this component and returns it; the component does nothing
 * else.
 */
using UnityEngine;

#pragma warning disable 1591, 0168, 0219, 0659, 0436
[System.Serializable]
public class setupTxt : MonoBehaviour
{
    public setupTxt()
    {
    }
    
    public CompilerGenerated.Start___generator107 Start()
    {
        return new CompilerGenerated.Start___generator107(this);
    }
    
    public void Main()
    {
    }
}
