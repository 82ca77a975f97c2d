/*
 * Aims this object and its "shootFrom" child upward, and steeper when terrain blocks the way
 * ahead. A ray is cast along the object's forward direction from 2 units above its position,
 * reaching 40 units on SnowLevel and 30 on other levels. A hit on the collider named "GameTerrain"
 * selects the steeper pitch, and no hit selects the shallower one. A hit on anything else leaves
 * both rotations unchanged. On LavaLevel the pitches are lower and get a random offset.
 */
using System;
using UnityEngine;

public class CPUCheckForMountainsInFront : MonoBehaviour
{
    public void CheckForBlockingMountain()
    {
        // Looked up as a direct child by name; each branch that changes this object's rotation
        // copies the same world angles onto it.
        var shootFrom = transform.Find("shootFrom");
        var hitMountain = new RaycastHit();
        var forward = transform.TransformDirection(Vector3.forward);
        var shootHere = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
        if ((GameManager.whichLevel == "SnowLevel")) {
            if (Physics.Raycast(shootHere, forward, out hitMountain, 40)) {
                if ((hitMountain.transform).name == "GameTerrain") {
                    // An X angle of 295 equals -65 degrees, tilting forward 65 degrees above
                    // horizontal; the unblocked 308 gives 52 degrees.
                    transform.eulerAngles = new Vector3(295, transform.eulerAngles.y, transform.eulerAngles .z);
                    shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
                }
            }
            else {
                transform.eulerAngles = new Vector3(308, transform.eulerAngles.y, transform.eulerAngles .z);
                shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
            }
        }
        else {
            if ((GameManager.whichLevel == "LavaLevel")) {
                // The integer overload of Range excludes its upper bound, so the offset is 0 to 4:
                // a blocked shot gets 340 to 344 (20 to 16 degrees up), an open one 345 to 349.
                var howMuchToChange = UnityEngine.Random.Range(0, 5);
                if (Physics.Raycast(shootHere, forward, out hitMountain, 30)) {
                    if ((hitMountain.transform).name == "GameTerrain") {
                        transform.eulerAngles = new Vector3((340 + howMuchToChange), transform.eulerAngles.y, transform.eulerAngles .z);
                        shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
                    }
                }
                else  {
                    transform.eulerAngles = new Vector3((345 + howMuchToChange), transform.eulerAngles.y, transform.eulerAngles .z);
                    shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
                }
            }
            else {
                if (Physics.Raycast(shootHere,forward, out hitMountain, 30)) {
                    if ((hitMountain.transform).name == "GameTerrain") {
                        // Other levels use 290 (70 degrees up) when blocked and 315 (45 degrees
                        // up) when clear.
                        transform.eulerAngles = new Vector3(290, transform.eulerAngles.y, transform.eulerAngles .z);
                        shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
                    }
                }
                else {
                    transform.eulerAngles = new Vector3(315, transform.eulerAngles.y, transform.eulerAngles .z);
                    shootFrom.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles .z);
                }
            }
        }
    }
    
    public void Main()
    {
    }
    
}
