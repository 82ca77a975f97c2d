/*
 * Keeps game-wide state in static fields and runs a round on one persistent object. Start applies
 * the demo setup (difficulty, time limit, arena); StartGame resets the score and binds HUD
 * objects; then Update ticks the countdown each frame and, once it runs out or gameOver is set,
 * computes the score breakdown and resets the timer. GameScoring adds points per destroyed turret
 * and pushes five digits to HUD counters by SendMessage. Many fields are plain objects whose
 * arithmetic and comparisons are resolved at run time through Boo RuntimeServices, and other
 * scripts reach the manager through the static instance.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using UnityEngine;

[Serializable()]
public class GameManager : UnityEngine.MonoBehaviour {

	public static bool hsset = false;

	public static UnityEngine.AudioClip nukeFireSound;
	
	public static bool playerProjectileInFlight = false;
	
	public static string errorMessage = "";
	
	public static int cpuWaitTime = 5;
	
	public static float cpuDumbness = 1f;
	
	public static float gameWind = 0f;
	
	/// <summary>
	/// Set in ArePrefsSetForDemo to gameWind divided by 1000, so with gameWind 0 it stays 0.
	/// </summary>
	public static float gameWindReal = 0f;
	
	/// <summary>
	/// Read once when the class is initialised, so it does not follow later resolution changes.
	/// </summary>
	public static int screenWidth = Screen.width;
	
	public static bool playerDead = false;
	
	/// <summary>
	/// The last randomly chosen level; the random picker redraws until it gets a different one, so
	/// the same level never comes up twice in a row.
	/// </summary>
	public static string whichLevelHaveIPlayed = "";
	
	public static string whichLevel = "";
	
	/// <summary>
	/// Number of enemy turrets; it also sets the time limit (181 + 2 per turret) and becomes
	/// scoreTurretsFought.
	/// </summary>
	public static int sel_enemies = 3;
	
	public static int sel_turret = 2;
	
	public static int sel_env = 3;
	
	public static int sel_diff = 1;
	
	public static bool grabbedBonusIconsGOs = false;
	
	public static bool nukeEnabled = false;
	
	public static int healthBunkerCount = 0;
	
	public static int nukeBunkerCount = 0;
	
	public static int bonusBunkerCount = 0;
	
	/// <summary>
	/// Incremented by ExitGameBackToStartScreen on every frame Escape is held.
	/// </summary>
	public static int howManyEscapes = 0;
	
	public static int haveHit = 0;
	
	public static bool youWon = false;
	
	public static bool gameOver = false;
	
	public static int scoreTurretsFought = 0;
	
	public static int scoreTurretsDestroyed = 0;
	
	public static int scoreTimeLasted = 0;
	
	public static int scoreGameScore = 0;
	
	public static int scoreLastStanding = 0;
	
	public static int scoreTurretsKilled = 0;
	
	public static int scorePlusTimeTaken = 0;
	
	public static int scoreFinalScore = 0;
	
	/// <summary>
	/// Turrets destroyed this round: one per GameScoring call, worth 100 each in the final score.
	/// </summary>
	public static int playerScore = 0;
	
	public static string playWhichTurretSound = "";
	
	public static int gameScore = 0;
	
	public static int lastStanding = 0;
	
	public static bool scoreSet = false;
	
	public static string gameDifficulty = "beginner";
	
	public static bool selectPlayer = false;
	
	public static bool playerSelected = false;
	
	/// <summary>
	/// While true and no arena is saved in PlayerPrefs, the arena is always CanyonLevel instead of
	/// a random one.
	/// </summary>
	public static bool DEMO = true;
	
	public static int howManyPlays = 0;
	
	public static GameManager instance;
	
	private float vn;
	
	public static object countdownGUITexture;
	
	public static object healthGUITexture;
	
	public static object velocityGUITexture;
	
	private object bonusHealth;
	
	private object bonusNuke;
	
	private object bonusRadar;
	
	private object bonusBomber;
	
	private int healthIconCount;
	
	private int nukeIconCount;
	
	private object ScoreText1;
	
	private object ScoreText2;
	
	private object ScoreText3;
	
	private object ScoreText4;
	
	private object ScoreText5;
	
	private object countDownGUI;

	private bool startTimer;
	
	/// <summary>
	/// Boxed float holding the round's time limit in seconds; timeLeft is reset to it whenever the
	/// timer stops.
	/// </summary>
	public static object origTime;
	
	public static object realTime;
	
	/// <summary>
	/// Bonus seconds waiting to be added; RunTimer folds them into timeLeft on its next tick and
	/// sets this back to 0.
	/// </summary>
	public static object timeAdded;
	
	public static object timeLeft;
	
	private System.Int32 timeToAdd;
	
	private string gameMode;
	
	private bool enemiesSelected;
	
	private bool playerTurretSelected;
	
	private bool gameDifficultySelected;
	
	public static object playerTurret;
	
	public static object gameArena;
	
	public static object playersName;
	
	private object countdownTextGO;
	
	/// <summary>
	/// Gates the per-frame countdown display; StartGame sets it and StopResetTimer clears it.
	/// </summary>
	private bool findGONow;
	
	/// <summary>
	/// Must carry an AudioSource, since the play and stop methods call audio on it directly.
	/// </summary>
	public UnityEngine.GameObject GameAudio;
	
	public UnityEngine.GameObject MenuAudio;
	
	public GameManager() {
		vn = 1.2f;
		healthIconCount = 0;
		nukeIconCount = 0;
		startTimer = false;
		timeToAdd = 15;
		gameMode = "beginner";
		enemiesSelected = false;
		playerTurretSelected = false;
		gameDifficultySelected = false;
		findGONow = false;
	}
	
	public virtual void OnApplicationQuit()
	{
		// Clears the static reference so a later Main call looks the manager up again.
		instance = null;
	}
	
	public virtual void Awake()
	{
		if ( !(Time.timeScale==1f) )
		{
			Time.timeScale = 1f;
		}
		
		// Keeps this object, its audio references and timer state alive across LoadLevel calls
		// such as the one made on Escape.
		DontDestroyOnLoad(this);
	}
	
	public virtual void Start()
	{
		ArePrefsSetForDemo();
		// Overrides whatever arena ArePrefsSetForDemo just picked, so after Start the level is
		// CanyonLevel.
		whichLevel = "CanyonLevel";
		enemiesSelected = true;
		playerTurretSelected = true;
		gameDifficultySelected = true;
		nukeEnabled = false;
		PlayMenuAudio();
	}
	
	public virtual void Update()
	{
		if ( startTimer )
		{
			// RunTimer both advances and returns timeLeft; the comparison with 0 goes through the
			// runtime because timeLeft is an object.
			if ( RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", RunTimer( ), 0)) )
			{
				startTimer = false;
				timeLeft = origTime;
				youWon = false;
				// Update handles this gameOver further down in the same frame, so the score is
				// computed on the frame time runs out, after timeLeft has already been reset to
				// origTime.
				gameOver = true;
				StartCoroutine( Waiting(1, "OutOfTime").GetEnumerator() );
			}
			else
			{
				// Skips the display update until StartGame has looked up the timer object and
				// while that lookup found nothing.
				if ( findGONow&&RuntimeServices.ToBool(countdownTextGO) )
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(countdownTextGO, "SendMessage", new object[] {"SetTimerTexture", timeLeft}, typeof(UnityEngine.MonoBehaviour));
				}
				
			}
		}
		
		// Clearing the flag after scoring makes the calculation run once per game over, whichever
		// code set it.
		if ( gameOver )
		{
			CalculateGameScore();
			StopResetTimer();
			gameOver = false;
		}
		
	}

	public virtual void SelectGameArenaRandomOrNot()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an unset "Game Arena" takes the demo
		// or random path.
		if ( (UnityEngine.PlayerPrefs.GetInt("Game Arena")!=0) )
		{
			GrabUserSelectedLevel(UnityEngine.PlayerPrefs.GetInt("Game Arena"));
		}
		else
		{
			if ( ReturnDemoState() )
			{
				whichLevel = "CanyonLevel";
			}
			else
			{
				// The int overload of Random.Range excludes the upper bound, so the draw is 0 to
				// 11, which PickMeAnUnplayedRandomLevel maps in pairs onto six levels.
				System.Int32 TheLotteryNumber = UnityEngine.Random.Range(0, 12);
				bool Done = false;
				PickMeAnUnplayedRandomLevel(TheLotteryNumber);
				// Redraws while the pick equals the last played level; each level owns 2 of the 12
				// values, so each redraw ends the loop with chance 10/12. When nothing has been
				// played yet the first draw is kept.
				while( !Done )
				{
					if ( (whichLevel==whichLevelHaveIPlayed) )
					{
						TheLotteryNumber = UnityEngine.Random.Range(0, 12);
						PickMeAnUnplayedRandomLevel(TheLotteryNumber);
					}
					else
					{
						Done = true;
						whichLevelHaveIPlayed = whichLevel;
					}
				}
				
			}
			
		}
		
	}

	/// <summary>
	/// Arena numbers 1 to 6 map to levels; any other value leaves whichLevel unchanged.
	/// </summary>
	public virtual void GrabUserSelectedLevel(System.Object lvl)
	{
		if ( RuntimeServices.EqualityOperator(lvl, 1) )
		{
			whichLevel = "AlpineLevel";
		}
		else if (RuntimeServices.EqualityOperator(lvl, 2))
		{
			whichLevel = "SnowLevel";
		}
		else if (RuntimeServices.EqualityOperator(lvl, 3))
		{
			whichLevel = "CanyonLevel";
		}
		else if (RuntimeServices.EqualityOperator(lvl, 4))
		{
			whichLevel = "FaultlineLevel";
		}
		else if (RuntimeServices.EqualityOperator(lvl, 5))
		{
			whichLevel = "LavaLevel";
		}
		else if (RuntimeServices.EqualityOperator(lvl, 6))
		{
			whichLevel = "MoonLevel";
		}
	}

	/// <summary>
	/// Other difficulty strings, such as "uberhell", still count the kill but add no points and
	/// leave the HUD as it was.
	/// </summary>
	public virtual void GameScoring()
	{
		playerScore+=1;
		if ( gameDifficulty=="beginner" )
		{
			gameScore+=500;
			DisplayScore();
		}
		else if ( gameDifficulty=="advance" )
		{
			gameScore+=1000;
			DisplayScore();
		}
		else if ( gameDifficulty=="expert" )
		{
			gameScore+=1500;
			DisplayScore();
		}
		
	}
	
	/// <summary>
	/// Example: gameScore 2500 becomes "02500", and counters 1 to 5 receive 0, 2, 5, 0, 0, with
	/// counter 1 as the leftmost digit.
	/// </summary>
	public virtual void DisplayScore()
	{
		if ( (gameScore<0) )
		{
			gameScore = 0;
		}
		
		System.String score = Convert.ToString(gameScore);
		System.Int32 scorelen = score.Length;
		// For scores of 100000 or more this is negative, no zeros are added and the string is
		// longer than 5, so the length check below skips the HUD update.
		System.Int32 zerostoadd = 5-scorelen;
		System.String scorestr = "";
		for ( int i = 0; i < zerostoadd; i++ )
		{
			scorestr+="0";
		}
		
		scorestr+=score;
		if ( (scorestr.Length==5) )
		{
			for ( int spot = 0; spot < 5; spot++ )
			{
				System.Int32 res = System.Int32.Parse(scorestr.Substring(spot, 1));
				System.Int32 scorebox = spot+1;
				if ( (scorebox==1) )
				{
					// ScoreText1 to ScoreText5 must have been found by SetUpScoreDisplay (called
					// from StartGame) before any digit is sent.
					UnityScript.Lang.UnityRuntimeServices.Invoke(ScoreText1, "SendMessage", new object[] {"SetScoreTexture", res}, typeof(UnityEngine.MonoBehaviour));
				}
				else if ( (scorebox==2) )
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(ScoreText2, "SendMessage", new object[] {"SetScoreTexture", res}, typeof(UnityEngine.MonoBehaviour));
				}
				else if ( (scorebox==3) )
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(ScoreText3, "SendMessage", new object[] {"SetScoreTexture", res}, typeof(UnityEngine.MonoBehaviour));
				}
				else if ( (scorebox==4) )
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(ScoreText4, "SendMessage", new object[] {"SetScoreTexture", res}, typeof(UnityEngine.MonoBehaviour));
				}
				else if ( (scorebox==5) )
				{
					UnityScript.Lang.UnityRuntimeServices.Invoke(ScoreText5, "SendMessage", new object[] {"SetScoreTexture", res}, typeof(UnityEngine.MonoBehaviour));
				}
				
			}
			
		}
		
	}

	/// <summary>
	/// Example: a beginner win with 3 kills, gameScore 1500, realTime 120.4 and timeLeft 66.6 gives
	/// timeLasted 120, last-standing bonus 5000, plus-time round(66.6 - 120) = -53 and killed 300,
	/// so the final score is 1500 + 5000 - 53 + 300 = 6747.
	/// </summary>
	public virtual void CalculateGameScore()
	{
		scoreGameScore = gameScore;
		scoreFinalScore = scoreGameScore;
		scoreTurretsFought = sel_enemies;
		scoreTurretsDestroyed = playerScore;
		// UnboxSingle needs realTime to hold a float, which RunTimer's additions of Time.deltaTime
		// produce.
		scoreTimeLasted = (int)Mathf.Round(RuntimeServices.UnboxSingle(realTime));
		if ( youWon )
		{
			if ( gameDifficulty=="beginner" )
			{
				scoreFinalScore+=5000;
				scoreLastStanding = 5000;
			}
			else if ( gameDifficulty=="advance" )
			{
				scoreFinalScore+=7500;
				scoreLastStanding = 7500;
			}
			else if ( gameDifficulty=="expert" )
			{
				scoreFinalScore+=10000;
				scoreLastStanding = 10000;
			}
			
			lastStanding = 1;
		}
		else
		{
			lastStanding = 0;
		}
		
		// When the round ended by timeout, timeLeft was just reset to origTime, so this is the
		// time limit minus the seconds lasted.
		scorePlusTimeTaken = (int)Mathf.Round(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", timeLeft, scoreTimeLasted)));
		scoreFinalScore+=scorePlusTimeTaken;
		scoreTurretsKilled = playerScore*100;
		scoreFinalScore+=scoreTurretsKilled;
	}
	
	/// <summary>
	/// Must run once the game scene is loaded, because it finds the timer and score counters by
	/// name. It resets gameScore but not playerScore, which ArePrefsSetForDemo resets.
	/// </summary>
	public virtual void StartGame()
	{
		gameScore = 0;
		startTimer = true;
		findGONow = true;
		SetUpHUDTimer();
		SetUpScoreDisplay();
	}

	/// <summary>
	/// Called once per frame while the timer runs. Example: timeLeft 10, timeAdded 15 and deltaTime
	/// 0.02 give 24.98; realTime stops growing once the player is dead.
	/// </summary>
	public virtual System.Object RunTimer()
	{
		timeLeft = RuntimeServices.InvokeBinaryOperator("op_Addition", timeLeft, timeAdded);
		timeAdded = 0;
		if ( !playerDead )
		{
			realTime = RuntimeServices.InvokeBinaryOperator("op_Addition", realTime, Time.deltaTime);
		}
		
		timeLeft = RuntimeServices.InvokeBinaryOperator("op_Subtraction", timeLeft, Time.deltaTime);
		return timeLeft;
	}

	public virtual void ArePrefsSetForDemo()
	{
		playerTurret = sel_turret;
		gameDifficulty = "beginner";
		playerTurretSelected = true;
		enemiesSelected = true;
		gameWind = 0;
		gameWindReal = gameWind/1000;
		cpuDumbness = 0.55f;
		cpuWaitTime = 6;
		// The float literal makes the sum a float; with 3 enemies the limit is 187 seconds.
		origTime = 181f+(sel_enemies*2);
		gameDifficultySelected = true;
		timeLeft = origTime;
		playerScore = 0;
		SelectGameArenaRandomOrNot();
	}
	
	/// <summary>
	/// True only when all three selection flags are set, which Start and ArePrefsSetForDemo both
	/// do.
	/// </summary>
	public virtual bool CanWePlayYet()
	{
		if ( enemiesSelected&&(playerTurretSelected&&gameDifficultySelected) )
		{
			return true;
		}
		else
		{
			return false;
		}
		
	}
	
	/// <summary>
	/// Stops the countdown and its display updates and refills timeLeft, so the next StartGame
	/// begins from the full limit.
	/// </summary>
	public virtual void StopResetTimer()
	{
		startTimer = false;
		findGONow = false;
		timeLeft = origTime;
	}
	
	/// <summary>
	/// Like the other generator methods here, the result is run by passing its GetEnumerator() to
	/// StartCoroutine, as Update does with (1, "OutOfTime").
	/// </summary>
	public virtual CompilerGenerated.Waiting___generator73 Waiting( System.Object t,  System.Object level )
	{
		return new CompilerGenerated.Waiting___generator73(t, level, this);
	}

	public virtual CompilerGenerated.WaitingTimeOut___generator75 WaitingTimeOut( System.Object t,  System.Object level )
	{
		return new CompilerGenerated.WaitingTimeOut___generator75(t, level);
	}

	public virtual void SetUpHUDTimer()
	{
		countdownTextGO = UnityEngine.GameObject.Find("timer");
		// The display starts one second below the limit, so 187 shows as 186.
		UnityScript.Lang.UnityRuntimeServices.Invoke(countdownTextGO, "SendMessage", new object[] {"SetTimerTexture", RuntimeServices.InvokeBinaryOperator("op_Subtraction", origTime, 1)}, typeof(UnityEngine.MonoBehaviour));
	}
	
	public virtual void SetUpScoreDisplay()
	{
		ScoreText1 = UnityEngine.GameObject.Find("ScoreDisplay/score_counter1");
		ScoreText2 = UnityEngine.GameObject.Find("ScoreDisplay/score_counter2");
		ScoreText3 = UnityEngine.GameObject.Find("ScoreDisplay/score_counter3");
		ScoreText4 = UnityEngine.GameObject.Find("ScoreDisplay/score_counter4");
		ScoreText5 = UnityEngine.GameObject.Find("ScoreDisplay/score_counter5");
	}
	
	public virtual CompilerGenerated.PostScore___generator76 PostScore( System.Object score,  System.Object killed,  System.Object timetaken,  System.Object player )
	{
		return new CompilerGenerated.PostScore___generator76(score, killed, timetaken, player, this);
	}

	public virtual bool ReturnDemoState()
	{
		return DEMO;
	}

	/// <summary>
	/// Values n and 11 - n map to the same level (0 and 11 to Alpine, 5 and 6 to Lava), so all
	/// twelve draws cover six levels evenly.
	/// </summary>
	public virtual void PickMeAnUnplayedRandomLevel(System.Object num)
	{
		if ( RuntimeServices.EqualityOperator(num, 0) )
		{
			whichLevel = "AlpineLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 11))
		{
			whichLevel = "AlpineLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 1))
		{
			whichLevel = "CanyonLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 10))
		{
			whichLevel = "CanyonLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 2))
		{
			whichLevel = "FaultlineLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 9))
		{
			whichLevel = "FaultlineLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 3))
		{
			whichLevel = "MoonLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 8))
		{
			whichLevel = "MoonLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 4))
		{
			whichLevel = "SnowLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 7))
		{
			whichLevel = "SnowLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 5))
		{
			whichLevel = "LavaLevel";
		}
		else if (RuntimeServices.EqualityOperator(num, 6))
		{
			whichLevel = "LavaLevel";
		}
		
	}
	
	public virtual void DoneWithNuke()
	{
		// Turns the nuke off and switches its HUD icon to frame 0.
		nukeEnabled = false;
		SetBonusIcon("nuke", "off");
	}
	
	/// <summary>
	/// Looks up the health, nuke and radar icons under BonusDisplay by path.
	/// </summary>
	public virtual void GrabBonusIconsGOs()
	{
		bonusHealth = UnityEngine.GameObject.Find("BonusDisplay/Health");
		bonusNuke = UnityEngine.GameObject.Find("BonusDisplay/MegaBlast");
		bonusRadar = UnityEngine.GameObject.Find("BonusDisplay/Radar");
	}
	
	public virtual void SetBonusIcon(System.Object bunker, System.Object state)
	{
		// The flag is static, so the icon lookup happens on the first call only, not again after
		// later scene loads.
		if ( !grabbedBonusIconsGOs )
		{
			GrabBonusIconsGOs();
			grabbedBonusIconsGOs = true;
		}
		
		// Frame 1 shows an icon as on; any state other than "on" counts as off, and an unknown
		// bunker name changes nothing.
		if ( RuntimeServices.EqualityOperator(state, "on") )
		{
			if ( RuntimeServices.EqualityOperator(bunker, "health") )
			{
				SetIconFrame(bonusHealth, 1);
			}
			else if (RuntimeServices.EqualityOperator(bunker, "nuke"))
			{
				SetIconFrame(bonusNuke, 1);
			}
			else if (RuntimeServices.EqualityOperator(bunker, "radar"))
			{
				SetIconFrame(bonusRadar, 1);
			}
			
		}
		else
		{
			if ( RuntimeServices.EqualityOperator(bunker, "health") )
			{
				SetIconFrame(bonusHealth, 0);
			}
			else if (RuntimeServices.EqualityOperator(bunker, "nuke"))
			{
				SetIconFrame(bonusNuke, 0);
			}
			else if (RuntimeServices.EqualityOperator(bunker, "radar"))
			{
				SetIconFrame(bonusRadar, 0);
			}
			
		}
		
	}

	/// <summary>
	/// Reads guiTexture and then texture through the runtime, sets its frame, then writes both
	/// values back up the chain so the change still holds if either property returns a value type.
	/// </summary>
	private void SetIconFrame(System.Object icon, int frame)
	{
		System.Object iconTexture = RuntimeServices.GetProperty(icon, "guiTexture");
		System.Object texture = RuntimeServices.GetProperty(iconTexture, "texture");
		RuntimeServices.SetProperty(texture, "frame", frame);
		UnityScript.Lang.UnityRuntimeServices.PropagateValueTypeChanges(new UnityScript.Lang.UnityRuntimeServices.ValueTypeChange[] {
			new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(iconTexture, "texture", texture),
			new UnityScript.Lang.UnityRuntimeServices.MemberValueTypeChange(icon, "guiTexture", iconTexture)
		});
	}

	/// <summary>
	/// Any other string returns 0.
	/// </summary>
	public virtual System.Int32 ReturnLevelNumber(System.Object str)
	{
		System.Int32 result = default(System.Int32);
		if ( RuntimeServices.EqualityOperator(str, "beginner") )
		{
			result = 1;
		}
		else if (RuntimeServices.EqualityOperator(str, "advance"))
		{
			result = 2;
		}
		else if (RuntimeServices.EqualityOperator(str, "expert"))
		{
			result = 3;
		}
		else if (RuntimeServices.EqualityOperator(str, "uberhell"))
		{
			result = 4;
		}
		
		return result;
	}
	
	public virtual void PlayGameAudio()
	{
		GameAudio.audio.Play();
	}
	
	public virtual void PlayMenuAudio()
	{
		MenuAudio.audio.Play();
	}
	
	public virtual void StopMenuAudio()
	{
		MenuAudio.audio.Stop();
	}
	
	public virtual void StopGameAudio()
	{
		GameAudio.audio.Stop();
	}
	
	public virtual void Main()
	{
		// Fills instance only when it is empty, using the first GameManager found among loaded
		// objects.
		if ( instance==null )
		{
			instance = (GameManager)UnityEngine.Object.FindObjectOfType(typeof(GameManager));
		}
		
	}

}
