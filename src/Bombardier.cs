using System;
using UnityEngine;

/// <summary>
/// The bomber: after a wait it flies a mission across the arena, checks for a turret below it and
/// opens its bomb bay over one; its bombs hit as the computer turrets' shells do. A mission ends at
/// the far side of the arena, or when a shell brings the bomber down (destroyBomber), and a new
/// one is prepared.
/// </summary>
[Serializable]
public class Bombardier : MonoBehaviour
{
    // The bomber that each new mission flies; the level hands it on.
    public static Transform bomberPrefab;

    public Rigidbody bomb;

    public float missionDelay = 15f;

    public float speed = 8f;

    public float altitude = 15f;

    // How far from the middle of the arena a mission starts and ends.
    public float range = 60f;

    public int bombDamage = 34;

    public int radiusDamage = 10;

    public float blastRadius = 3f;

    private bool onMission = false;

    private bool bayOpen = false;

    public CompilerGenerated.Main___generator79 Main()
    {
        return new CompilerGenerated.Main___generator79(this);
    }

    public void Update()
    {
        if (onMission) {
            transform.position = transform.position + transform.forward * (speed * Time.deltaTime);
            if (transform.position.x > range) {
                onMission = false;
                UnityEngine.Object.Destroy(gameObject);
                StartNewMission();
            }
        }
    }

    /// <summary>
    /// The root of the turret straight below the bomber, or null.
    /// </summary>
    public Transform TurretBelow()
    {
        RaycastHit below;
        if (Physics.Raycast(transform.position - Vector3.up * 2, -Vector3.up, out below, altitude + 5)) {
            Transform root = below.transform.root;
            if (root.name == "Player" || root.name.IndexOf("cpuTurret") > -1) {
                return root;
            }
        }
        return null;
    }

    public CompilerGenerated.OpenBombBayDoors___generator77 OpenBombBayDoors()
    {
        return new CompilerGenerated.OpenBombBayDoors___generator77(this);
    }

    public CompilerGenerated.CheckForTarget___generator78 CheckForTarget(object timeToWait)
    {
        return new CompilerGenerated.CheckForTarget___generator78(timeToWait, this);
    }

    /// <summary>
    /// A bomb has landed.
    /// </summary>
    public void ExplosionPoint(Collision collision)
    {
        CPUTurretAI.DealHit(collision, bombDamage, radiusDamage, blastRadius);
    }

    /// <summary>
    /// Runs on the level's GameState, which outlives the bomber and goes with the level.
    /// </summary>
    public static void StartNewMission()
    {
        var level = (GameState)UnityEngine.Object.FindObjectOfType(typeof(GameState));
        if (level) {
            level.StartCoroutine(PrepareNewBomberMission().GetEnumerator());
        }
    }

    public static CompilerGenerated.PrepareNewBomberMission___generator87 PrepareNewBomberMission()
    {
        return new CompilerGenerated.PrepareNewBomberMission___generator87();
    }

    internal bool ___onMission()
    {
        return onMission;
    }

    internal void ___onMission(bool value)
    {
        onMission = value;
    }

    internal bool ___bayOpen()
    {
        return bayOpen;
    }

    internal void ___bayOpen(bool value)
    {
        bayOpen = value;
    }
}
