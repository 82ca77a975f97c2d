/*
 * Spins the object about its local up axis at rotSpeed times rotDirection degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class AsteroidRotate : MonoBehaviour
{
	public float rotDirection = 1.0f;
	public float rotSpeed = 0.5f;
	
	public void Update ()
	{
		transform.Rotate (Vector3.up * Time.deltaTime * rotSpeed * rotDirection);
	}
}
