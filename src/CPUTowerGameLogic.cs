/*
 * Keeps an enemy tower's armour, starting at 100, and turns it into texture changes and
 * destruction. Update maps armour to a band and sends "ChangeTexture" only when the band differs
 * from the one last applied. ApplyDamage subtracts a plain amount. ApplyDamageFromPlayer reads
 * element 0 as a radius-hit flag and element 1 as the damage, and also sets the shared turret
 * sound and nuke state. Once armour drops below zero, the tower sends TurretCountDown to
 * "GameLogic", spawns smoke at its "smoker" child and destroys its root.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public class CPUTowerGameLogic : MonoBehaviour
{
    private int howMuchArmour = 100;
    private object GameLogicController;
    public Transform smokerPrefab;
    private Transform smoker;
    private int setSmudge = 0;
    public Texture SnowTex;
    public Texture SnowTex30;
    public Texture SnowTex70;
    public Texture NormalTex;
    public Texture NormalTex30;
    public Texture NormalTex70;
    /// <summary>
    /// Band last applied (100, 30 or 70); it starts at 100 to match the untouched textures.
    /// </summary>
    private int damageTextApplied = 100;
    
    public void Awake()
    {
        // Only the snow level swaps the base texture at wake; other levels keep the texture
        // already on the model.
        if ((GameManager.whichLevel == "SnowLevel")) {
            gameObject.SendMessage("ChangeTexture", SnowTex);
        }
    }
    
    public void Start()
    {
        GameLogicController = UnityEngine.GameObject.Find("GameLogic");
        smoker = transform.Find("smoker");
    }
    
    public void Update()
    {
        // Armour of 31 to 70 selects the "30" textures, and 30 or below selects the "70" ones.
        // Above 71 restores the full ones, while exactly 71 matches no branch and keeps what is
        // applied.
        if (howMuchArmour > 30 && howMuchArmour <= 70) {
            if(damageTextApplied != 30) {
                if ((GameManager.whichLevel == "SnowLevel")) {
                    gameObject.SendMessage("ChangeTexture", SnowTex30);
                }
                else 
                    gameObject.SendMessage("ChangeTexture", NormalTex30);
                damageTextApplied = 30;
            }
        } else if (howMuchArmour <= 30) {
            if(damageTextApplied != 70) {
                if ((GameManager.whichLevel == "SnowLevel")) {
                    gameObject.SendMessage("ChangeTexture", SnowTex70);
                }
                else 
                    gameObject.SendMessage("ChangeTexture", NormalTex70);
                damageTextApplied = 70;
            }
        } else if ((howMuchArmour > 71 && damageTextApplied != 100)) {
            if ((GameManager.whichLevel == "SnowLevel")) {
                gameObject.SendMessage("ChangeTexture", SnowTex);
            }
            else 
                gameObject.SendMessage("ChangeTexture", NormalTex);
            damageTextApplied = 100;
        }
    }
    
    public void ApplyDamage(object damagePerHit)
    {
        howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, damagePerHit));
        // Armour of 0 survives and only a negative value destroys the tower; for example, three
        // hits of 40 take 100 to -20.
        if (howMuchArmour < 0) {
            UnityRuntimeServices.Invoke(GameLogicController,"SendMessage", new object[] {
                "TurretCountDown",
                1}, typeof(UnityEngine.MonoBehaviour));
            UnityEngine.Object.Instantiate(smokerPrefab, smoker.position, smoker.rotation);
            UnityEngine.Object.Destroy(transform.root.gameObject);
        }
    }
    
    public void ApplyDamageFromPlayer(object damagePerHit)
    {
        GameManager.haveHit+=1;
        // The shared counter is incremented on every call, but damage is applied only while it is
        // at most 1; later calls just count.
        if (GameManager.haveHit <= 1) {
            if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(damagePerHit, "", new object[] {
                0}), 1)) {
                GameManager.playWhichTurretSound = "radiusHit";
            }
            else 
                GameManager.playWhichTurretSound = "directHit";
            // With the nuke, a radius hit removes 70 armour (100 becomes 30, the heaviest texture
            // band). A direct hit destroys the tower whatever its armour. Both paths end the nuke.
            if (GameManager.nukeEnabled) {
                if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(damagePerHit, "", new object[] {
                    0}), 1)) {
                    howMuchArmour-=70;
                    GameManager.instance.DoneWithNuke();
                }
                else  {
                    GameManager.playWhichTurretSound = "turretDestroyed";
                    GameManager.instance.GameScoring();
                    UnityRuntimeServices.Invoke(GameLogicController,"SendMessage", new object[] {
                        "TurretCountDown",
                        1}, typeof(UnityEngine.MonoBehaviour));
                    UnityEngine.Object.Instantiate(smokerPrefab, smoker.position, smoker.rotation);
                    UnityEngine.Object.Destroy(transform.root.gameObject);
                    GameManager.instance.DoneWithNuke();
                }
            }
            else 
                howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, RuntimeServices.GetSlice(damagePerHit, "", new object[] {
                        1})));
            // The direct-hit nuke path has already scored and destroyed the turret above, and it
            // reaches this check with armour unchanged.
            if (howMuchArmour < 0) {
                GameManager.playWhichTurretSound = "turretDestroyed";
                GameManager.instance.GameScoring();
                UnityRuntimeServices.Invoke(GameLogicController,"SendMessage", new object[] {
                    "TurretCountDown",
                    1}, typeof(UnityEngine.MonoBehaviour));
                UnityEngine.Object.Instantiate(smokerPrefab, smoker.position, smoker.rotation);
                UnityEngine.Object.Destroy(transform.root.gameObject);
            }
        }
    }
    
    /// <summary>
    /// Reports the current armour, 100 until the first damage.
    /// </summary>
    public int ReturnDamageAmount()
    {
        return howMuchArmour;
    }
    
    public void Main()
    {
    }
    
}
