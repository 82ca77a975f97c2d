/*
 * Lets the keyboard control this launcher: z fires, holding b raises the muzzle speed and holding
 * n lowers it. The current speed is shown in the root-level "velocityText" GUIText. Fire clones
 * the projectile rigidbody at this transform and keeps it from colliding with the parent's
 * collider. It then launches the clone along local forward and passes the root object's name on to
 * it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public class CPUFireProjectile : MonoBehaviour
{
    private object velocityText;
    public Rigidbody projectile;
    public float muzzleVelocity = 10f;
    public float maxMuzzleVelocity = 55;
    private object objName;
    
    public void Start()
    {
        velocityText = UnityEngine.GameObject.Find("/velocityText");
        var messageHete = muzzleVelocity.ToString();
        var tmpObject = RuntimeServices.GetProperty(velocityText,"guiText");
        RuntimeServices.SetProperty(tmpObject, "text", messageHete);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
            new UnityRuntimeServices.MemberValueTypeChange(velocityText, "guiText", tmpObject)});
    }
    
    public void Update()
    {
        // Keys are checked in order, so a frame with z pressed ignores b and n, and b wins over n.
        if(UnityEngine.Input.GetKeyDown("z")) {
            print("fire button pressed");
            Fire();
        }
        else  {
            if(UnityEngine.Input.GetKey("b")) {
                // The bound is tested before adding 10 units per second, so the speed can end
                // slightly past it: at 54.95 with a 0.02 s frame it becomes 55.15 and then stops
                // rising.
                if(muzzleVelocity <= maxMuzzleVelocity) {
                    print("increasing muzzle velocity");
                    muzzleVelocity+=(10f*Time.deltaTime);
                    var messageHete = muzzleVelocity.ToString();
                    var tmpObject = RuntimeServices.GetProperty(velocityText,"guiText");
                    RuntimeServices.SetProperty(tmpObject, "text", messageHete);
                    UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
                        new UnityRuntimeServices.MemberValueTypeChange(velocityText, "guiText", tmpObject)});
                }
            }
            else  {
                if(UnityEngine.Input.GetKey("n")) {
                    // Likewise the floor of 10 can be undershot by one frame's decrement.
                    if(muzzleVelocity >= 10) {
                        print("increasing muzzle velocity");
                        muzzleVelocity-=(10f*Time.deltaTime);
                        var messageHete = muzzleVelocity.ToString();
                        var tmpObject = RuntimeServices.GetProperty(velocityText,"guiText");
                        RuntimeServices.SetProperty(tmpObject, "text", messageHete);
                        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
                            new UnityRuntimeServices.MemberValueTypeChange(velocityText, "guiText", tmpObject)});
                    }
                }
            }
        }
    }
    
    public void Fire()
    {
        var firedProjectile = (Rigidbody)(UnityEngine.Object.Instantiate(projectile, transform.position, transform.rotation));
        // Physics no longer turns the clone, so its orientation is left to scripts.
        firedProjectile.rigidbody.freezeRotation = true;
        Physics.IgnoreCollision(firedProjectile.collider, transform.parent.collider);
        firedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, muzzleVelocity));
        // A StoreParentName receiver such as CPUExplode's keeps this name and later finds the
        // shooter by it to send ExplosionPoint.
        firedProjectile.SendMessage("StoreParentName", transform.root.name);
        audio.Play();
    }
    
    public void Main()
    {
    }
    
}
