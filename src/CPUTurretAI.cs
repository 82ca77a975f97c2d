using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// The computer turret's gunner, on the turret's root beside CPUTowerGameLogic: every round it
/// picks the weakest turret still standing, turns to it, clears the mountains, sets the muzzle
/// velocity from the distance and the wind (spoiled by GameManager.cpuDumbness) and fires; its
/// shell reports the hit back through ExplosionPoint.
/// </summary>
[Serializable]
public class CPUTurretAI : MonoBehaviour
{
    public int shotDamage = 34;

    public int radiusDamage = 10;

    public float projectileBlastRadius = 2.0f;

    public CompilerGenerated.Start___generator90 Start()
    {
        return new CompilerGenerated.Start___generator90(this);
    }

    public CompilerGenerated.KillATurret___generator94 KillATurret(object wind)
    {
        return new CompilerGenerated.KillATurret___generator94(wind, this);
    }

    public CompilerGenerated.ShotDelay___generator91 ShotDelay()
    {
        return new CompilerGenerated.ShotDelay___generator91(this);
    }

    /// <summary>
    /// The player or another computer turret, whichever has the least armour left; null when this
    /// one stands alone.
    /// </summary>
    public GameObject ChooseTarget()
    {
        GameObject target = null;
        int weakest = int.MaxValue;
        GameObject player = GameObject.Find("Player");
        if (player) {
            target = player;
            weakest = ((TurretGameLogic)player.GetComponent(typeof(TurretGameLogic))).howMuchArmour;
        }
        foreach (CPUTowerGameLogic tower in UnityEngine.Object.FindObjectsOfType(typeof(CPUTowerGameLogic))) {
            int armour = tower.ReturnDamageAmount();
            if (tower.gameObject != gameObject && (armour < weakest || (armour == weakest && UnityEngine.Random.Range(0, 2) == 0))) {
                target = tower.gameObject;
                weakest = armour;
            }
        }
        return target;
    }

    /// <summary>
    /// Turns the turret level towards the target, lets the barrel clear the mountains, and sets
    /// the speed that lands a shell at the target's distance: v² = d / (sin 2θ / g + 2 a sin²θ / g²),
    /// with a the wind's push along the shot when there is wind.
    /// </summary>
    public void AimAt(GameObject target, object wind)
    {
        Transform turret = transform.Find("turret");
        Transform barrel = turret.Find("barrel");
        Vector3 flat = target.transform.position - barrel.position;
        flat.y = 0;
        turret.rotation = Quaternion.LookRotation(flat);
        barrel.rotation = turret.rotation;
        ((CPUCheckForMountainsInFront)barrel.GetComponent(typeof(CPUCheckForMountainsInFront))).CheckForBlockingMountain();
        float elevation = (360 - barrel.eulerAngles.x) * Mathf.Deg2Rad;
        float g = -Physics.gravity.y;
        float push = 0;
        if (RuntimeServices.UnboxSingle(wind) != 0f) {
            // The shells gain half the wind every physics step, 50 steps a second.
            push = Vector3.Dot(new Vector3(GameState.xWind, 0, GameState.zWind) * (0.5f / Time.fixedDeltaTime), flat.normalized);
        }
        float sine = Mathf.Sin(elevation);
        float speed = Mathf.Sqrt(flat.magnitude / Mathf.Max(0.01f, Mathf.Sin(2 * elevation) / g + 2 * push * sine * sine / (g * g)));
        var gun = (CPUFireProjectile)barrel.GetComponent(typeof(CPUFireProjectile));
        gun.muzzleVelocity = Mathf.Min(gun.maxMuzzleVelocity, speed * (1 + UnityEngine.Random.Range(-0.1f, 0.1f) * GameManager.cpuDumbness));
    }

    /// <summary>
    /// This turret's shell has landed.
    /// </summary>
    public void ExplosionPoint(Collision collision)
    {
        DealHit(collision, shotDamage, radiusDamage, projectileBlastRadius);
    }

    /// <summary>
    /// A computer shell's (or bomb's) hit: a direct hit on the player, a turret or a shell, or else
    /// the ground with splash on the first turret in the blast radius, as the player's shells do
    /// (TurretGameLogic.ExplosionPointPlayer and BlastRadiusHit).
    /// </summary>
    public static void DealHit(Collision collision, int shotDamage, int radiusDamage, float blastRadius)
    {
        Transform struck = collision.collider.transform.root;
        UnityScript.Lang.Array hit = new UnityScript.Lang.Array();
        hit.Push(1);
        hit.Add(shotDamage);
        if (struck.name == "Player") {
            struck.SendMessage("ApplyDamageToPlayer", hit);
        }
        else if (struck.name.IndexOf("cpuTurret") > -1) {
            struck.SendMessage("ApplyDamage", shotDamage);
        }
        else if (collision.collider.GetComponent(typeof(CPUProjectileGameLogic))) {
            collision.collider.SendMessage("ApplyDamage", shotDamage);
        }
        else {
            if (collision.collider.GetComponent(typeof(TerrainGameLogic))) {
                collision.collider.SendMessage("ApplyDamage");
            }
            foreach (Collider near in Physics.OverlapSphere(collision.contacts[0].point, blastRadius)) {
                if (near.gameObject.name == "Player") {
                    hit[0] = 0;
                    near.SendMessage("ApplyDamageToPlayer", hit);
                    return;
                }
                if (near.gameObject.name.IndexOf("cpuTurret") > -1) {
                    near.SendMessage("ApplyDamage", radiusDamage);
                    return;
                }
            }
        }
    }

    public void Main()
    {
    }
}
