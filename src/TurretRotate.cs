/*
 * Each frame, turns the object around its y axis by the Heading axis, at 5, 300 or 50 degrees per
 * second at full deflection. SlowModifier wins over FastModifier.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TurretRotate : MonoBehaviour
{
    public void Update()
    {
        if (Input.GetButton("SlowModifier")) {
            RotateTurret(5);
        }
        else if (Input.GetButton("FastModifier")) {
            RotateTurret(300);
        }
        else RotateTurret(50);
    }
    
    public void RotateTurret(object speed)
    {
        if (Input.GetButton("Heading")) {
            transform.Rotate(new Vector3(0, Input.GetAxis("Heading"), 0) * RuntimeServices.UnboxSingle(speed) * Time.deltaTime);
        }
    }
    
    public void Main()
    {
    }
}
