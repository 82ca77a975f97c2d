using UnityEngine;

/**
 * Spacemen's Projectile AI Script. This will destroy the turrets and well - that is about it.  ;-)
 */

[System.Serializable]
public class ProjectileAISpacemen : MonoBehaviour
{
	public Transform explosionEnemyPrefab; // turret explosion
	public Transform explosionLandSeaPrefab; // ground explosion
	private GameObject parentsName, objParent, objChild; // handle Child classes that call fireProjectileSelfDestruct
	private bool destroyMe = false;
	
	public void Update()
	{
		// Rotate projectile in the direction it is travelling.
		// http://answers.unity3d.com/questions/20636/rotate-an-object-in-the-direction-it-is-traveling.html
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
	}

    /// <summary>
    /// Destruction waits for the next physics step through destroyMe, which OnCollisionEnter and
    /// SelfDestruct set.
    /// </summary>
    public void FixedUpdate() 
	{
		if (destroyMe == true)
		{
			Destroy(this.gameObject);
		}
	   else if(GameManager.gameWind != 0)
		{
			// Apply the wind to the projectiles velocity
			Vector3 windVelocity = rigidbody.velocity;
			// Half the wind is added every physics step, so it acts as an acceleration. For
			// example, xWind 2 at 50 steps per second adds 50 units per second each second.
			windVelocity.x = windVelocity.x + (GameState.xWind / 2);
			windVelocity.z = windVelocity.z + (GameState.zWind / 2);
			rigidbody.velocity = windVelocity;
		}
    }

	public void OnCollisionEnter (Collision collision)
	{
		ContactPoint contact; // used to set the rotation of the explosion animation
		Quaternion directionRotation;
		Vector3 contactPoint; // the point in the world of the collision

		// A shell already spent in this step (it touched another collider first) does nothing more.
		if (destroyMe == true)
		{
			return;
		}
		contact = collision.contacts[0];
		directionRotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		contactPoint = contact.point;
		
		// A name containing "cpuTurret", or exactly "barrel" or "turret", gets the turret
		// explosion. Anything else gets the ground one.
		if(collision.collider.name.IndexOf("cpuTurret") > -1)
		{
			Instantiate(explosionEnemyPrefab, contactPoint, directionRotation); // instantiate at collision.contacts[0]
		}
		
        else if (collision.collider.name == "barrel")
        {
            Instantiate(explosionEnemyPrefab, contactPoint, directionRotation);
        }
        
        else if(collision.collider.name == "turret")
		{
			Instantiate(explosionEnemyPrefab, contactPoint, directionRotation);
		}
 
		// This will get called regardless of the collider name so needs to be after other if statements
        else Instantiate(explosionLandSeaPrefab, contactPoint, directionRotation);
		
		// find the projectile "fired" message
		objParent = GameObject.Find("Player");
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		// objChild is used only when Player exists and is not checked itself.
		if(objParent != null)
		{
			objParent.SendMessage("ExplosionPointPlayer" ,collision); // pass information through
			objChild.SendMessage("SetFireState", 1); // let the fireProjectileSelfDestruct script know
		}
		
		// The flag is cleared here as well, so it is reset even when Player is missing.
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}

	public void SelfDestruct()
	{
		// find the projectile "fired" message
		objChild = GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		if (objChild != null)
		{
			objChild.SendMessage("SetFireState", 1); // let the fireProjectileSelfDestruct script know
		}

		Instantiate(explosionLandSeaPrefab, transform.position, transform.rotation);

		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
}
