/*
 * Sets up a match from GameManager's settings. It picks the wind direction, fills the wind, kills
 * and difficulty HUD, and switches from menu to game audio. It also counts remaining turrets down,
 * and when none remain it starts the Waiting coroutine once.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GameState : MonoBehaviour
{
	private bool turretsAllGone = false;

	/// <summary>
	/// Boxed count of turrets still standing. It starts at sel_enemies and is lowered by
	/// TurretCountDown.
	/// </summary>
	public static object howManyTurrets;

	public static object windStrength;

	public GUIText HUDwind;

	public GUITexture HUDdifficulty;

	public Texture2D advance2DTexture;

	public Texture2D beginner2DTexture;

	public Texture2D expert2DTexture;

	public GUIText HUDkills;

	/// <summary>
	/// Wind vectors share the magnitude of gameWindReal, and each axis gets its own random sign.
	/// </summary>
	public static float xWind;

	public static float zWind;

	public static float airTimeMultiplier;

	public virtual void Awake()
	{
		// Range with ints excludes the upper bound, so each roll is 1–9.
		int xRoll = UnityEngine.Random.Range(1, 10);
		int zRoll = UnityEngine.Random.Range(1, 10);
		GameState.xWind = GameManager.gameWindReal;
		GameState.zWind = GameManager.gameWindReal;
		// X is positive on rolls 1–5 and negative on 6–9. Z uses the opposite test and is positive
		// on 6–9. Both give a 5-in-9 chance of positive.
		if (!(xRoll > 5))
		{
			GameState.xWind = this.ToPositive(GameState.xWind);
		}
		else
		{
			GameState.xWind = this.ToNegative(GameState.xWind);
		}
		if (zRoll > 5)
		{
			GameState.zWind = this.ToPositive(GameState.zWind);
		}
		else
		{
			GameState.zWind = this.ToNegative(GameState.zWind);
		}
		// Only the wind settings 0, 6 and 16 get a label. Any other value leaves HUDwind and
		// windStrength as they were.
		if (GameManager.gameWind == 0f)
		{
			this.HUDwind.text = "Calm";
			GameState.windStrength = "Calm";
		}
		else if (GameManager.gameWind == 6f)
		{
			this.HUDwind.text = "Windy";
			GameState.windStrength = "Windy";
		}
		else if (GameManager.gameWind == 16f)
		{
			this.HUDwind.text = "Gale";
			GameState.windStrength = "Gale";
		}
		// HUD reads "score|turrets", for example "0|5" with five enemies.
		this.HUDkills.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(GameManager.playerScore, "|"), GameManager.sel_enemies);
		// Every turret but the last one standing counts down, the player's included.
		this.HowManyTurrets(GameManager.sel_enemies);
		string text = GameManager.gameDifficulty;
		if (text == "advance")
		{
			this.HUDdifficulty.texture = this.advance2DTexture;
		}
		else if (text == "beginner")
		{
			this.HUDdifficulty.texture = this.beginner2DTexture;
		}
		else if (text == "expert")
		{
			this.HUDdifficulty.texture = this.expert2DTexture;
		}
	}

	public virtual void Start()
	{
		GameManager.instance.StopMenuAudio();
		GameManager.instance.PlayGameAudio();
		// Menu audio is stopped before game audio starts, and then the game is started.
		GameManager.instance.StartGame();
	}

	public virtual void Update()
	{
		// The flag is cleared as the Waiting coroutine starts, so it starts once.
		if (this.turretsAllGone)
		{
			StartCoroutine_Auto(this.Waiting().GetEnumerator());
			this.turretsAllGone = false;
		}
		else if (GameManager.playerDead && !GameManager.playerProjectileInFlight && Time.timeScale == 1f)
		{
			// Once the player is dead and no shot of theirs is still flying, the game runs at
			// triple speed. The timeScale == 1 test makes this happen only once.
			Time.timeScale = 3f;
		}
	}

	public virtual void HowManyTurrets(object turrets)
	{
		GameState.howManyTurrets = turrets;
	}

	public virtual void TurretCountDown(object turretDestroyed)
	{
		// Values are boxed, so the subtraction is resolved at run time. With 3 left and 1
		// destroyed the count becomes 2 and the HUD shows "score|2".
		GameState.howManyTurrets = RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameState.howManyTurrets, turretDestroyed);
		this.HUDkills.text = (string)UnityRuntimeServices.ImplicitCast(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.op_Addition(GameManager.playerScore, "|"), GameState.howManyTurrets), typeof(string));
		// Only an exact 0 sets the flag. A count that goes from 1 to -1 in one step does not.
		if (RuntimeServices.EqualityOperator(GameState.howManyTurrets, 0))
		{
			this.turretsAllGone = true;
		}
	}

	public virtual CompilerGenerated.Waiting___generator89 Waiting()
	{
		return new CompilerGenerated.Waiting___generator89();
	}

	/// <summary>
	/// Unboxes a float and returns its magnitude, so both 3 and -3 give 3. ToNegative gives -3 for
	/// either.
	/// </summary>
	public virtual float ToPositive(object number)
	{
		return Mathf.Abs(RuntimeServices.UnboxSingle(number));
	}

	public virtual float ToNegative(object number)
	{
		return Mathf.Abs(RuntimeServices.UnboxSingle(number)) * -1f;
	}

	public virtual void Main()
	{
	}
}
