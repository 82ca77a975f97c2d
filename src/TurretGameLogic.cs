/*
 * Keeps the player turret's armour and reacts to it. Update maps armour bands to a barrel-smudge
 * level and a damaged texture, and sends each message only when the band changes.
 * ExplosionPointPlayer scores the player's own projectile impacts by collider name, adding score
 * and time according to GameManager.gameDifficulty. ApplyDamage and ApplyDamageToPlayer lower
 * armour and refresh the health display; when armour falls below -1, they switch to spectator
 * cameras and destroy the turret's root object. Start must run before any damage call, because it
 * finds the GUI and camera objects these methods message.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TurretGameLogic : MonoBehaviour
{
    private GameObject GameLogicController;

    private GameObject MainPanoCamera;

    private GameObject NoiseCamera;

    private GameObject NoiseCamera2;

    private GameObject HelpText;

    private GameObject barrelSmudgeGUI;

    /// <summary>
    /// Holds the boxed Vector3 of the last impact's first contact point; BlastRadiusHit unboxes it.
    /// </summary>
    private object hitPnt;

    private object hitCount;

    private object diffculty;

    // variable to allow player shoot in online game
    private bool projectileShot = false;

    // Player health GUI class-wide variable
    private GameObject playerHealthGUI;

    // Hard code to set the barrel smudge in the correct order
    private int setSmudge = 0;

    // Hard code set of the texture of the damage text
    private int damageTextApplied = 100;

    /// <summary>
    /// Starts at 100, is set back to 100 by a health bunker hit, and can drop below zero; the death
    /// sequence runs only at -2 or lower.
    /// </summary>
    public int howMuchArmour = 100;

    /// <summary>
    /// Sent as the second element of a [0, amount] array for direct hits; blast hits send [1,
    /// radiusDamage] instead.
    /// </summary>
    public int shotDamage = 34;

    public int radiusDamage = 10;

    /// <summary>
    /// Radius of the sphere checked around a non-target impact.
    /// </summary>
    public float projectileBlastRadius = 2.0f;

    /// <summary>
    /// Each level has three textures: full, "30" and "70". damageTextApplied records which one was
    /// sent last, as 100, 30 or 70.
    /// </summary>
    public Texture SnowTex;

    public Texture SnowTex30;

    public Texture SnowTex70;
    
    public Texture NormalTex;

    public Texture NormalTex30;

    public Texture NormalTex70;

    public void Awake()
    {
        // Only the snow level swaps its texture at wake; other levels keep the texture they
        // already have until Update changes it.
        if (GameManager.whichLevel == "SnowLevel") {
            gameObject.SendMessage("ChangeTexture", SnowTex);
        }
    }
    
    // Use this for initialization
    public void Start()
    {
        GameLogicController = GameObject.Find("GameLogic");
        MainPanoCamera = GameObject.Find("MainPanoCamera");
        playerHealthGUI = GameObject.Find("GUI/playerHealth");
        NoiseCamera = GameObject.Find("GUI/noiseCamera");
        NoiseCamera2 = GameObject.Find("GUI/noiseCamera2");
        HelpText = GameObject.Find("GUI/onlineHelp");
        barrelSmudgeGUI = GameObject.Find("GUI/barrelSmudgeGUI");
        // Integer division here: armour 100 gives health index 21.
        playerHealthGUI.SendMessage("SetHealthTexture", howMuchArmour / 5 + 1);
    }
    
    // Update is called once per frame
    // Provide progressive smudging of the gun barrel
    public void Update()
    {
        // Smudge levels go up in bands of ten: 95 and above gives 0, 85–94 gives 1, down to 15–24
        // giving 8. Each branch sends only when setSmudge differs, so a message goes out once per
        // band change.
        if (!(howMuchArmour < 95)) {
            if (setSmudge != 0) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 0);
                setSmudge = 0;
            }
        } else if (!(howMuchArmour < 85)
                     && !(howMuchArmour > 94)) {
            if (!(setSmudge == 1)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 1);
                setSmudge = 1;
            }
        } else if (!(howMuchArmour < 75)
                     && !(howMuchArmour > 84)) {
            if (!(setSmudge == 2)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 2);
                setSmudge = 2;
            }
        } else if (!(howMuchArmour < 65)
                     && !(howMuchArmour > 74)) {
            if (!(setSmudge == 3)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 3);
                setSmudge = 3;
            }
        } else if (!(howMuchArmour < 55)
                     && !(howMuchArmour > 64)) {
            if (!(setSmudge == 4)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 4);
                setSmudge = 4;
            }
        } else if (!(howMuchArmour < 45)
                     && !(howMuchArmour > 54)) {
            if (!(setSmudge == 5)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 5);
                setSmudge = 5;
            }
        } else if (!(howMuchArmour < 35)
                     && !(howMuchArmour > 44)) {
            if (!(setSmudge == 6)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 6);
                setSmudge = 6;
            }
        } else if (!(howMuchArmour < 25)
                     && !(howMuchArmour > 34)) {
            if (!(setSmudge == 7)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 7);
                setSmudge = 7;
            }
        } else if (!(howMuchArmour < 15)
                     && !(howMuchArmour > 24)) {
            if (!(setSmudge == 8)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 8);
                setSmudge = 8;
            }
        } else if (!(howMuchArmour < 10)
                     && !(howMuchArmour > 14)) {
            // This band is only five wide, 10–14.
            if (!(setSmudge == 9)) {
                barrelSmudgeGUI.SendMessage("SetCameraSmudge", 9);
                setSmudge = 9;
            }
        } else if (!(setSmudge == 10)) {
            barrelSmudgeGUI.SendMessage("SetCameraSmudge", 10);
            setSmudge = 10;
        }
        
        // Armour 31–70 picks the "30" texture, 30 or less picks "70", and 72 or more restores the
        // full texture. At exactly 71 no branch matches, so the last texture stays.
        if (!(howMuchArmour < 31)
            && !(howMuchArmour > 70)) {
            if (!(damageTextApplied == 30)) {
                if (GameManager.whichLevel == "SnowLevel") {
                    gameObject.SendMessage("ChangeTexture", SnowTex30);
                }
                else
                    gameObject.SendMessage("ChangeTexture", NormalTex30);
                damageTextApplied = 30;
            }
        }
        else if (!(howMuchArmour > 30)) {
            if (!(damageTextApplied == 70)) {
                if (GameManager.whichLevel == "SnowLevel") {
                    gameObject.SendMessage("ChangeTexture", SnowTex70);
                }
                else
                    gameObject.SendMessage("ChangeTexture", NormalTex70);
                damageTextApplied = 70;
            }
        }
        else if ((howMuchArmour > 71) && !(damageTextApplied == 100)) {
            if (GameManager.whichLevel == "SnowLevel") {
                gameObject.SendMessage("ChangeTexture", SnowTex);
            }
            else gameObject.SendMessage("ChangeTexture", NormalTex);
            damageTextApplied = 100;
        }
    }
    
    // Check the collider of what the player has hit
    public void ExplosionPointPlayer(Collision collision)
    {
        // Only the first contact point is used.
        hitPnt = collision.contacts[0].point;
        UnityScript.Lang.Array damage = new UnityScript.Lang.Array();
        damage.Push(0);
        damage.Add(shotDamage);
        // A target is any collider whose name contains cpuTurret, or is exactly barrel or turret;
        // the message goes to the root so a component there can handle it.
        if ((collision.collider.name.IndexOf("cpuTurret") > -1) || (collision.collider.name == "barrel") || (collision.collider.name == "turret")) {
            collision.collider.transform.root.SendMessage("ApplyDamageFromPlayer", damage);
            // speed up the game as it progresses
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner") {
                // Time is added only when timeLeft is at least 10 below origTime, so the bonus
                // never lifts it above origTime. With origTime 120, timeLeft 110 becomes 120,
                // while 115 gets nothing. The score is added either way.
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 10)))) {
                    GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 10);
                }
                // keep track of the score
                GameManager.gameScore = GameManager.gameScore + 250;
            }
            else if (difficulty == "advance") {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 20)))) {
                    GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 20);
                }
                // keep track of the score
                GameManager.gameScore = GameManager.gameScore + 500;
            }
            else if (difficulty == "expert") {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 30)))) {
                    GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30);
                }
                // keep track of the score
                GameManager.gameScore = GameManager.gameScore + 750;
            }
            // Runs after every target hit, even when the difficulty string matches none of the
            // three.
            GameManager.instance.DisplayScore();
        }
        else if ((collision.collider.name.IndexOf("healthBunker") > -1)) {
            // Armour is fully restored and 30 seconds are added with no origTime cap, unlike
            // target hits.
            howMuchArmour = 100;
            SetGUITextureDisplay(howMuchArmour);
            GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30);
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner")
            {
                GameManager.gameScore = GameManager.gameScore + 200;
                // In bunker branches the score refresh happens only inside a matched difficulty.
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "advance")
            {
                GameManager.gameScore = GameManager.gameScore + 400;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "expert") {
                GameManager.gameScore = GameManager.gameScore + 600;
                GameManager.instance.DisplayScore();
            }
            GameManager.playWhichTurretSound = "armourRestored";
            GameManager.instance.SetBonusIcon("health", "on");
        }
        else if ((collision.collider.name.IndexOf("nukeBunker") > -1)) {
            // Top up time
            GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 30);
            // Setting this flag is what lets FireProjectileNudge.PlayNukeAudio play the fire
            // sound.
            GameManager.nukeEnabled = true;
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner")
            {
                GameManager.gameScore = GameManager.gameScore + 200;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "advance")
            {
                GameManager.gameScore = GameManager.gameScore + 400;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "expert") {
                GameManager.gameScore = GameManager.gameScore + 600;
                GameManager.instance.DisplayScore();
            }
            GameManager.playWhichTurretSound = "nukeEnabled";
            GameManager.instance.SetBonusIcon("nuke", "on");
        }
        else if ((collision.collider.name.IndexOf("bonusBunker") > -1) || (collision.collider.name.IndexOf("dish") > -1)) {
            GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40);
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner")
            {
                GameManager.gameScore = GameManager.gameScore + 3000;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "advance")
            {
                GameManager.gameScore = GameManager.gameScore + 5000;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "expert") {
                GameManager.gameScore = GameManager.gameScore + 7000;
                GameManager.instance.DisplayScore();
            }
            GameManager.playWhichTurretSound = "wellDone";
        }
        else if ((collision.collider.name.IndexOf("bomber") > -1)) {
            // Bombers also add 40 seconds uncapped.
            GameManager.timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", GameManager.timeLeft, 40);
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner")
            {
                GameManager.gameScore = GameManager.gameScore + 2000;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "advance")
            {
                GameManager.gameScore = GameManager.gameScore + 4000;
                GameManager.instance.DisplayScore();
            }
            else if (difficulty == "expert") {
                GameManager.gameScore = GameManager.gameScore + 6000;
                GameManager.instance.DisplayScore();
            }
            GameManager.playWhichTurretSound = "wellDone";
        }
        else {
            // For any other surface, the blast sphere is checked. If it finds the player or a CPU
            // turret, blast damage is applied; otherwise, an active nuke is ended by DoneWithNuke.
            string radiusHit = BlastRadiusHit(hitPnt);
            if (radiusHit != null) {
                ApplyBlastDamage(radiusHit);
                GameManager.instance.DisplayScore();
            }
            else if (GameManager.nukeEnabled) {
                GameManager.instance.DoneWithNuke();
            }
        }
    }
    
    // This function sets the GUI texture in the gamescreen
    public void ApplyDamage(object damage)
    {
        // The subtraction runs through the dynamic runtime, so damage may be any boxed number; the
        // result is unboxed to int.
        howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, damage));
        SetGUITextureDisplay(howMuchArmour);
        // The same death sequence appears in ApplyDamageToPlayer; both compare armour after the
        // health display has been updated.
        if (howMuchArmour < -1) {
            GameLogicController.SendMessage("TurretCountDown", 1);
            MainPanoCamera.camera.enabled = true;
            NoiseCamera.camera.enabled = true;
            NoiseCamera2.camera.enabled = true;
            HelpText.guiText.enabled = true;
            HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game.";
            GameManager.playerDead = true;
            GameManager.instance.DisplayScore();
            // Unity defers Destroy to the end of the frame, so the rest of this call still runs.
            UnityEngine.Object.Destroy(transform.root.gameObject);
        }
        else GameManager.instance.DisplayScore();
    }
    
    // This function just adds some flair to the game
    // for when the player has occured damage
    public void ApplyDamageToPlayer(object hitType)
    {
        // hitType is indexed dynamically: [0] is a flag and [1] an amount. With amount 34 and flag
        // 1, beginners lose 17 and others 34. With any other flag, beginners lose 11 (34/3
        // rounded) and others 17.
        if (RuntimeServices.EqualityOperator(RuntimeServices.GetSlice(hitType, "", new object[] { 0 }), 1)) {
            if (GameManager.gameDifficulty == "beginner") {
                // easier for the player for beginners
                howMuchArmour = (int)(howMuchArmour - Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.GetSlice(hitType, "", new object[] { 1 }), 2))));
            }
            else howMuchArmour = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Subtraction", howMuchArmour, RuntimeServices.GetSlice(hitType, "", new object[] { 1 })));
            // The penalty is deducted only when the score is positive; otherwise the score is set
            // to 0.
            if (GameManager.gameScore > 0) {
                GameManager.gameScore = GameManager.gameScore - 100;
            }
            else GameManager.gameScore = 0;
            GameManager.instance.DisplayScore();
        }
        else {
            if (GameManager.gameDifficulty == "beginner") {
                howMuchArmour = (int)(howMuchArmour - Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.GetSlice(hitType, "", new object[] { 1 }), 3))));
            }
            else howMuchArmour = (int)(howMuchArmour - Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", RuntimeServices.GetSlice(hitType, "", new object[] { 1 }), 2))));
            if (GameManager.gameScore > 0) {
                GameManager.gameScore = GameManager.gameScore - 50;
            }
            else GameManager.gameScore = 0;
            GameManager.instance.DisplayScore();
        }
        SetGUITextureDisplay(howMuchArmour);
        if (howMuchArmour < -1) {
            GameLogicController.SendMessage("TurretCountDown", 1);
            MainPanoCamera.camera.enabled = true;
            NoiseCamera.camera.enabled = true;
            NoiseCamera2.camera.enabled = true;
            HelpText.guiText.enabled = true;
            HelpText.guiText.text = "Use your mouse to orbit the playing arena to watch the outcome of the game.\nOr hit Escape to end the game.";
            GameManager.playerDead = true;
            GameManager.instance.DisplayScore();
            UnityEngine.Object.Destroy(transform.root.gameObject);
        }
        else GameManager.instance.DisplayScore();
        // Runs even after Destroy was requested, because Destroy is deferred.
        ShakeCamera();
    }
    
    public string BlastRadiusHit(object hitPos)
    {
        // Returns the first collider, in OverlapSphere order, named exactly Player or containing
        // cpuTurret; null if there is none. hitPos must be a boxed Vector3.
        Collider[] hitRadius = Physics.OverlapSphere((Vector3)hitPos, projectileBlastRadius);
        for (int i = 0; i < hitRadius.Length; i = i + 1) {
            if ((hitRadius[i].gameObject.name == "Player")) {
                return hitRadius[i].gameObject.name;
            }
            if ((hitRadius[i].gameObject.name.IndexOf("cpuTurret") > -1)) {
                return hitRadius[i].gameObject.name;
            }
        }
        return null;
    }
    
    public void ApplyBlastDamage(object turretName)
    {
        CPUTowerGameLogic blast = null;
        // GameObject.Find returns a single object, so when several share the name only one
        // receives damage.
        GameObject theEnemy = GameObject.Find((string)turretName);
        UnityScript.Lang.Array damage = new UnityScript.Lang.Array();
        damage.Push(1);
        damage.Add(radiusDamage);
        // Blast damage to the player goes through ApplyDamage, not ApplyDamageToPlayer, and takes
        // 50 points with no floor at zero.
        if (object.Equals(turretName, "Player")) {
            ApplyDamage(radiusDamage);
            GameManager.gameScore = GameManager.gameScore - 50;
            ShakeCamera();
            GameManager.playWhichTurretSound = "radiusHit";
            return;
        }
        else {
            // The enemy must carry CPUTowerGameLogic; it is called directly rather than by
            // SendMessage.
            blast = (CPUTowerGameLogic)theEnemy.gameObject.GetComponent(typeof(CPUTowerGameLogic));
            blast.ApplyDamageFromPlayer(damage);
            string difficulty = GameManager.gameDifficulty;
            if (difficulty == "beginner") {
                // Unlike direct hits, this sets GameManager.timeAdded instead of adding to
                // timeLeft, and the score bonus is paid only when the time check passes.
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 5)))) {
                    GameManager.timeAdded = 5;
                    GameManager.gameScore = GameManager.gameScore + 50;
                }
            }
            else if (difficulty == "advance") {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 10)))) {
                    GameManager.timeAdded = 10;
                    GameManager.gameScore = GameManager.gameScore + 100;
                }
            }
            else if (difficulty == "expert") {
                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", GameManager.timeLeft, RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameManager.origTime, 15)))) {
                    GameManager.timeAdded = 15;
                    GameManager.gameScore = GameManager.gameScore + 150;
                }
            }
            return;
        }
    }
    
    public void ShakeCamera()
    {
        // Reaches SetHit on this object and all of its children.
        gameObject.BroadcastMessage("SetHit");
    }
    
    // Set the invidual health graphics and update lives
    public void SetGUITextureDisplay(object val)
    {
        // The index is round(val/5)+1, so armour 52 gives 10.4, which rounds to 10, plus one gives
        // 11; armour 0 gives 1.
        playerHealthGUI.SendMessage("SetHealthTexture", Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", val, 5))) + 1);
    }
    
    public void Main()
    {
    }
}
