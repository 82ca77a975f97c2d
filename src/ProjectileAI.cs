/*
 * Drives a player shell in flight and handles its impact. Update points the shell along its
 * velocity and FixedUpdate adds wind to that velocity on each physics step. OnCollisionEnter
 * spawns an explosion at the first contact, notifies the Player object, clears the in-flight flag
 * and marks the shell for removal, which FixedUpdate carries out on its next run.
 */
using System;
using UnityEngine;

[Serializable]
public class ProjectileAI : MonoBehaviour
{
	private object parentsName;
	private object objParent;
	private object objChild;
	private bool destroyMe = false;
	public Transform explosionEnemyPrefab;
	public Transform explosionLandSeaPrefab;
	public ProjectileAI() {
		___initializer();
	}
	public void Update()
	{
		// Resetting the rotation from the velocity every frame keeps the nose following the arc.
		transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
	}
	public void FixedUpdate()
	{
		Vector3 velocityX;
		Vector3 velocityZ;
		if (destroyMe)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// Half of each wind component is added on every step, so an xWind of 4 adds 2 to x
			// velocity on each FixedUpdate and the drift builds up over the flight.
			if (GameManager.gameWind != 0)
			{
				velocityX = rigidbody.velocity;
				velocityX.x = rigidbody.velocity.x + GameState.xWind / 2;
				rigidbody.velocity = velocityX;
				velocityZ = rigidbody.velocity;
				velocityZ.z = rigidbody.velocity.z + GameState.zWind / 2;
				rigidbody.velocity = velocityZ;
			}
		}
	}
	public void OnCollisionEnter(Collision collision)
	{
		object contact = null;
		object rotation = null;
		object point = null;
		// A shell already spent in this step (it touched another collider first) does nothing more.
		if (destroyMe)
		{
			return;
		}
		contact = collision.contacts[0];
		// Turns the prefab so its up axis matches the surface normal at the first contact point.
		rotation = Quaternion.FromToRotation(Vector3.up, (Vector3) Boo.Lang.Runtime.RuntimeServices.GetProperty(contact, "normal"));
		point = Boo.Lang.Runtime.RuntimeServices.GetProperty(contact, "point");
		// Colliders whose name contains cpuTurret, or is exactly barrel or turret, get the enemy
		// explosion; any other collider counts as land or sea.
		if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Boo.Lang.Runtime.RuntimeServices.Invoke(Boo.Lang.Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "IndexOf", new object[1] { "cpuTurret" }), -1)))
		{
			UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3) point, (Quaternion) rotation);
		}
		else
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "barrel"))
			{
				UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3) point, (Quaternion) rotation);
			}
			else
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(Boo.Lang.Runtime.RuntimeServices.GetProperty(collision.collider, "name"), "turret"))
				{
					UnityEngine.Object.Instantiate(explosionEnemyPrefab, (Vector3) point, (Quaternion) rotation);
				}
				else
				{
					UnityEngine.Object.Instantiate(explosionLandSeaPrefab, (Vector3) point, (Quaternion) rotation);
				}
			}
		}
		objParent = UnityEngine.GameObject.Find("Player");
		objChild = UnityEngine.GameObject.Find("Player/playerTurret/playerBarrel/shootFrom");
		// Both messages are sent only when Player is found, and SetFireState 1 goes to the
		// shootFrom object under the player's barrel.
		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(objParent, null))
		{
			UnityScript.Lang.UnityRuntimeServices.Invoke(objParent, "SendMessage", new object[2] { "ExplosionPointPlayer", collision }, typeof(MonoBehaviour));
			UnityScript.Lang.UnityRuntimeServices.Invoke(objChild, "SendMessage", new object[2] { "SetFireState", 1 }, typeof(MonoBehaviour));
		}
		// The in-flight flag is cleared even when no Player object exists.
		GameManager.playerProjectileInFlight = false;
		destroyMe = true;
	}
	public void Main()
	{
	}
	internal void ___initializer()
	{
		destroyMe = false;
	}
}
