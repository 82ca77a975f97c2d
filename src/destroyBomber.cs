using System;
using UnityEngine;

/// <summary>
/// On the bomber's collider: a shell that hits it brings the bomber down in an explosion, and a
/// new mission is prepared.
/// </summary>
[Serializable]
public class destroyBomber : MonoBehaviour
{
    public Transform explosionPrefab;

    public CompilerGenerated.OnCollisionEnter___generator88 OnCollisionEnter(Collision collision)
    {
        return new CompilerGenerated.OnCollisionEnter___generator88(collision, this);
    }
}
