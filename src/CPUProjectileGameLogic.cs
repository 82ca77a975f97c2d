/*
 * Keeps a projectile pointed along its velocity every frame and removes it on request. ApplyDamage
 * reports colliding projectiles in the root-level "feedbackText" GUIText and destroys the whole
 * root object, while DestroyItself removes only this object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public class CPUProjectileGameLogic : MonoBehaviour
{
    private object feedbackText;
    private object GameLogicController;
    
    public void Start()
    {
        GameLogicController = UnityEngine.GameObject.Find("GameLogic");
        feedbackText = UnityEngine.GameObject.Find("/feedbackText");
    }
    
    public void Update()
    {
        transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
    }
    
    public void ApplyDamage(object damage)
    {
        var messageHere = "Projectiles just collided!";
        var tmpObject = RuntimeServices.GetProperty(feedbackText,"guiText");
        RuntimeServices.SetProperty(tmpObject, "text", messageHere);
        UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[] {
            new UnityRuntimeServices.MemberValueTypeChange(feedbackText, "guiText", tmpObject)});
        // Destroying the root takes its child objects with it.
        UnityEngine.Object.Destroy(transform.root.gameObject);
    }
    
    public void DestroyItself()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    
    public void Main()
    {
    }
    
}
