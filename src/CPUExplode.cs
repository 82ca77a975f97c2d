/*
 * Drives an enemy-fired shell after launch. On each physics step it drifts with the wind. On its
 * first collision it spawns an explosion prefab at the contact point, chosen by the struck
 * collider's name and turned to face along the surface normal. It then sends "ExplosionPoint" with
 * the collision to the object whose name came in through StoreParentName, and flags itself so the
 * next FixedUpdate destroys it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public class CPUExplode : MonoBehaviour
{
    private bool deathNell = false;
    private bool destroyMe = false;
    /// <summary>
    /// Name of the firing object's root, set by StoreParentName and looked up with GameObject.Find
    /// on impact.
    /// </summary>
    private object parentsName;
    public Transform explosionPlayerPrefab;
    public Transform explosionEnemyPrefab;
    public Transform explosionLandSeaPrefab;
    private object obj;
    
    public void FixedUpdate()
    {
        // Destruction waits for the physics step after the collision that set the flag.
        if (destroyMe) {
            UnityEngine.Object.Destroy(gameObject);
        }
        else {
            // Wind is added on every step, so it accumulates: with GameState.xWind at 0.4, X
            // velocity grows by 0.2 each FixedUpdate.
            if (GameManager.gameWind != 0f) {
                // Velocity is a struct, so each axis is changed on a copy that is then written
                // back to the rigidbody.
                var v = rigidbody.velocity;
                v.x = rigidbody.velocity.x + (GameState.xWind / 2);
                rigidbody.velocity = v;
                v = rigidbody.velocity;
                v.z = rigidbody.velocity.z + (GameState.zWind / 2);
                rigidbody.velocity = v;
            }
        }
    }
    
    public void OnCollisionEnter(Collision collision)
    {
        object curContact = null;
        object explosionRotation = null;
        object contactHere = null;
        // A shell already spent in this step (it touched another collider first) does nothing more.
        if (destroyMe) {
            return;
        }
        // Only the first contact point decides the explosion's position and orientation.
        curContact = collision.contacts[0];
        // Turns the prefab's up axis onto the surface normal, so the blast points out of whatever
        // was hit.
        explosionRotation = Quaternion.FromToRotation(Vector3.up, ((Vector3)(RuntimeServices.GetProperty(curContact,"normal"))));
        contactHere = RuntimeServices.GetProperty(curContact,"point");
        // Player needs an exact name match. The later checks test whether the name contains a
        // substring (IndexOf above -1), and a name that matches none of them gets the land/sea
        // prefab.
        if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(collision.collider,"name"), "Player")) {
            UnityEngine.Object.Instantiate(explosionPlayerPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
        }
        else  {
            if ((RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider,"name"), "IndexOf", new object[] {
                "cpuTurret"}), -1)))) {
                UnityEngine.Object.Instantiate(explosionEnemyPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
            }
            else  {
                if ((RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider,"name"), "IndexOf", new object[] {
                    "barrel"}), -1)))) {
                    UnityEngine.Object.Instantiate(explosionEnemyPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
                }
                else  {
                    if ((RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider,"name"), "IndexOf", new object[] {
                        "turret"}), -1)))) {
                        UnityEngine.Object.Instantiate(explosionEnemyPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
                    }
                    else  {
                        if ((RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.Invoke(RuntimeServices.GetProperty(collision.collider,"name"), "IndexOf", new object[] {
                            "baseCollider"}), -1)))) {
                            UnityEngine.Object.Instantiate(explosionEnemyPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
                        }
                        else 
                            UnityEngine.Object.Instantiate(explosionLandSeaPrefab, ((Vector3)(contactHere)), ((Quaternion)(explosionRotation)));
                    }
                }
            }
        }
        // When no object carries the stored name, Find yields null and the message is skipped.
        obj = UnityEngine.GameObject.Find(((string)(UnityRuntimeServices.ImplicitCast(parentsName,typeof(string)))));
        if (!RuntimeServices.EqualityOperator(obj, null)) {
            UnityRuntimeServices.Invoke(obj,"SendMessage", new object[] {
                "ExplosionPoint",
                collision}, typeof(UnityEngine.MonoBehaviour));
        }
        destroyMe = true;
    }
    
    public void StoreParentName(object @string)
    {
        parentsName = @string;
    }
    
    public void Main()
    {
    }
    
}
