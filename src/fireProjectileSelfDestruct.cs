using UnityEngine;
using System.Collections;

[System.Serializable]
public class FireProjectileSelfDestruct : MonoBehaviour
{
	private Rigidbody instantiatedProjectile = null; // keeps track of the current projectile in the air
	private bool playerFired = false; // prevents the player holding the fire key to keep firing
	private GameObject velocityGUI = null; // pointer to display where the muzzlevelocity is displayed
	public Rigidbody projectile; // what is fired at the target

	// Initial turret power.
	private float muzzleVelocity = 40.0f;
	private float maxMuzzleVelocity = 71.0f;

	public void Start()
	{
		velocityGUI = GameObject.Find("GUI/velocity");
		velocityGUI.SendMessage("SetVelocityTexture", muzzleVelocity);
	}
	
	public void Update()
	{
	    // playerFired is set at the top of Fire before any wait, so holding the key starts only
	    // one coroutine. It clears only through SetFireState(1).
	    if (Input.GetButton("Fire") && !playerFired)
	    {
			StartCoroutine( Fire() );
		}

		// called with left control
		if (Input.GetButton("ProjectileDestruct") && instantiatedProjectile)
		{
			instantiatedProjectile.SendMessage("SelfDestruct");
		}

		if (Input.GetButton("FastModifier")) // left alt
		{
			if (Input.GetButton("VelocityUp"))
			{
				// The cap is tested before the step, so a frame can overshoot. For example, 70.9
				// plus a fast step of 30 * 0.02 gives 71.5. The lower bound of 10 behaves the same
				// way.
				if (muzzleVelocity < maxMuzzleVelocity)
				{
					// Rates in units per second are 30 with the fast modifier, 1 with the slow
					// modifier and 10 with neither.
					muzzleVelocity += 30.0f * Time.deltaTime;
					SetGUITextureDisplay(muzzleVelocity);				
				}
			}
			else if (Input.GetButton("VelocityDown") && muzzleVelocity > 10)
			{
				muzzleVelocity -= 30.0f  * Time.deltaTime;
				SetGUITextureDisplay(muzzleVelocity);
			}
		}
		else if (Input.GetButton("SlowModifier")) // left shift
		{
			if (Input.GetButton("VelocityUp"))
			{
				if (muzzleVelocity < maxMuzzleVelocity)
				{
					muzzleVelocity += 1.0f  * Time.deltaTime;
					SetGUITextureDisplay(muzzleVelocity);
				}
			}
			else if (Input.GetButton("VelocityDown") && muzzleVelocity > 10)
			{
				muzzleVelocity -= 1.0f  * Time.deltaTime;
				SetGUITextureDisplay(muzzleVelocity);
			}
		}
		else if (Input.GetButton("VelocityUp")) // up arrow key
		{
			if (muzzleVelocity < maxMuzzleVelocity)
			{
				muzzleVelocity += 10.0f  * Time.deltaTime;
				SetGUITextureDisplay(muzzleVelocity);
			}
		}
		else if (Input.GetButton("VelocityDown") && muzzleVelocity > 10) // down arrow key
		{
			muzzleVelocity -= 10.0f  * Time.deltaTime;
			SetGUITextureDisplay(muzzleVelocity);
		}
	}
	
	// Fires the projectile
	public IEnumerator Fire()
	{
		playerFired = true;
		GameManager.playerProjectileInFlight = true;
		GameManager.haveHit = 0;
		if (GameState.airTimeMultiplier > 0)
		{
			// Both flags are already set, so pressing Fire again during this delay does nothing.
			yield return new WaitForSeconds(GameState.airTimeMultiplier);
		}
		// Instantiate the projectile at the position and rotation of this transform
		instantiatedProjectile = (Rigidbody)Instantiate(projectile, GameObject.Find("Player/playerTurret/playerBarrel/shootFrom").transform.position, GameObject.Find("Player/playerTurret/playerBarrel/shootFrom").transform.rotation); 

		// The shell leaves along the local up axis of shootFrom.
		instantiatedProjectile.velocity = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom").transform.rotation * new Vector3(0, muzzleVelocity, 0);
	}
	
	// Called by this turret's ProjectileAI.cs script on explosion, or end of firing animation
	public void SetFireState(object state) { 
		// Only a boxed int 1 counts as fired-over. Any other value, including 1.0f, marks a shell
		// in flight.
		if(Equals(state, 1)) 
		{
			playerFired = false;
			GameManager.playerProjectileInFlight = false;
		}
		else 
		{
			playerFired = true;
			GameManager.playerProjectileInFlight = true;
		}
	}

	// Called to display this turret's muzzlevelocity in GameMain
	public void SetGUITextureDisplay(object val) { velocityGUI.SendMessage("SetVelocityTexture", val); }
	
	// Called to play audio through the playerTurret/playerBarrel/Audio Source
	public void PlayNukeAudio() { GameManager.playWhichTurretSound = "nukeDeployed"; }
}
