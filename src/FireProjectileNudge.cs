/*
 * Lets the player fire one rigidbody projectile at a time along the object's negative forward
 * axis, steer the latest one sideways, and tune muzzle speed while buttons are held. Update polls
 * input every frame. Firing runs Fire as a coroutine, which holds playerFired and
 * GameManager.playerProjectileInFlight true for one second to block refiring. SetFireState lets
 * other code set or clear those same two flags. Each speed change is pushed to the "GUI/velocity"
 * object through SendMessage, and Start sends the starting value of 40 once.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FireProjectileNudge : MonoBehaviour
{
    // Projectile instantiated from the rigidbody of the same name
    private Rigidbody instantiatedProjectile;
    
    public Rigidbody projectile;
    
    /// <summary>
    /// Stays true from a shot until Fire's one-second wait ends or SetFireState clears it; while it
    /// is true, holding Fire starts nothing.
    /// </summary>
    private bool playerFired = false;
    
    // Velocity GUI Global Variable
    private object velocityGUI;
    
    // Muzzle velocity variable
    private float muzzleVelocity = 40f;
    
    /// <summary>
    /// The bound is checked before each increase is added, so one step can carry the speed a little
    /// past 71; the lower bound of 10 works the same way.
    /// </summary>
    private float maxMuzzleVelocity = 71f;
    
    public void Start()
    {
        // Stored as object and cast at each use; Start must run before SetGUITextureDisplay, or
        // the cast sees null.
        velocityGUI = GameObject.Find("GUI/velocity");
        ((GameObject)velocityGUI).SendMessage("SetVelocityTexture", muzzleVelocity);
    }
    
    // Update is called once per frame
    public void Update()
    {
        // GetButton stays true on every frame the button is held, so the playerFired guard keeps a
        // held button from starting a new coroutine each frame.
        if (Input.GetButton("Fire") && !playerFired) {
            StartCoroutine(Fire());
        }
        if (Input.GetButtonUp("NudgeLeft")) {
            if (instantiatedProjectile) {
                // GetButtonUp is true only on the release frame, so each release shifts velocity
                // by exactly one unit along the object's local x axis in world space; the check
                // skips a projectile Unity has already destroyed.
                instantiatedProjectile.velocity = instantiatedProjectile.velocity - transform.TransformDirection(new Vector3(1, 0, 0));
            }
        }
        else if (Input.GetButtonUp("NudgeRight")) {
            if (instantiatedProjectile) {
                instantiatedProjectile.velocity = instantiatedProjectile.velocity + transform.TransformDirection(new Vector3(1, 0, 0));
            }
        }
        // FastModifier takes priority over SlowModifier. Rates are 30, 1 and 10 units per second
        // for fast, slow and no modifier; at 60 fps one fast step is 0.1*300/60 = 0.5.
        if (Input.GetButton("FastModifier")) {
            if (Input.GetButton("VelocityUp")) {
                if (muzzleVelocity < maxMuzzleVelocity) {
                    muzzleVelocity += 0.1f * 300 * Time.deltaTime;
                    SetGUITextureDisplay(muzzleVelocity);
                }
            }
            else if (Input.GetButton("VelocityDown")) {
                if (muzzleVelocity > 10f) {
                    muzzleVelocity -= 0.1f * 300 * Time.deltaTime;
                    SetGUITextureDisplay(muzzleVelocity);
                }
            }
        }
        else if (Input.GetButton("SlowModifier")) {
            if (Input.GetButton("VelocityUp")) {
                if (muzzleVelocity < maxMuzzleVelocity) {
                    muzzleVelocity += 0.1f * 10 * Time.deltaTime;
                    SetGUITextureDisplay(muzzleVelocity);
                }
            }
            else if (Input.GetButton("VelocityDown")) {
                if (muzzleVelocity > 10f) {
                    muzzleVelocity -= 0.1f * 10 * Time.deltaTime;
                    SetGUITextureDisplay(muzzleVelocity);
                }
            }
        }
        else if (Input.GetButton("VelocityUp")) {
            if (muzzleVelocity < maxMuzzleVelocity) {
                muzzleVelocity += 0.1f * 100 * Time.deltaTime;
                SetGUITextureDisplay(muzzleVelocity);
            }
        }
        else if (Input.GetButton("VelocityDown")) {
            if (muzzleVelocity > 10f) {
                muzzleVelocity -= 0.1f * 100 * Time.deltaTime;
                SetGUITextureDisplay(muzzleVelocity);
            }
        }
    }
    
    public IEnumerator Fire()
    {
        Vector3 shootDirection;
        GameObject gunBarrel = GameObject.Find("barrel");
        shootDirection = -transform.forward;
        // The audio coroutine's delay only pauses that coroutine, so the spawn below is not held
        // back.
        StartCoroutine(PlayNukeAudio(0.4f));
        // The spawn point is the "barrel" object's position moved 1.6 units along the shot
        // direction; if no "barrel" object exists, the access throws before anything is spawned.
        instantiatedProjectile = (Rigidbody)Instantiate(projectile, gunBarrel.transform.position + shootDirection * 1.6f, transform.rotation);
        instantiatedProjectile.velocity = shootDirection * muzzleVelocity;
        playerFired = true;
        GameManager.playerProjectileInFlight = true;
        // Resets the shared hit counter for every new shot.
        GameManager.haveHit = 0;
        yield return new WaitForSeconds(1f);
        // The flags clear after one second whether or not the projectile has landed.
        playerFired = false;
        GameManager.playerProjectileInFlight = false;
    }
    
    public void SetFireState(object state)
    {
        // Only a value equal to 1 clears the flags; any other value, null included, sets them.
        if (RuntimeServices.EqualityOperator(state, 1)) {
            playerFired = false;
            GameManager.playerProjectileInFlight = false;
        }
        else {
            playerFired = true;
            GameManager.playerProjectileInFlight = true;
        }
    }
    
    public void SetGUITextureDisplay(object val)
    {
        ((GameObject)velocityGUI).SendMessage("SetVelocityTexture", val);
    }
    
    public IEnumerator PlayNukeAudio(object delay)
    {
        // The clip plays only when the nuke is enabled and a clip is assigned.
        if ((GameManager.nukeEnabled == true)) {
            if ((GameManager.nukeFireSound != null)) {
                AudioSource.PlayClipAtPoint(GameManager.nukeFireSound, transform.position);
            }
        }
        // A null delay becomes 0; nothing waits on this coroutine, so the wait has no visible
        // effect.
        yield return new WaitForSeconds(RuntimeServices.UnboxSingle((RuntimeServices.EqualityOperator(delay, null)) ? 0 : delay));
    }
    
    public void Main()
    {
    }
}
