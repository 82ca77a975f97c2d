// The example host's scenes: the engine's scene files are not written, so each scene the game
// loads is built here from the game's own scripts, with only the objects that those scripts look
// up or have assigned. Textures, fonts and sounds are blank placeholders made in code.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// One builder, Level, serves all six of these names. It tells them apart only through
	/// Application.loadedLevelName; MoonLevel, for example, also gets an Asteroid.
	/// </summary>
	public static readonly string[] Levels = { "AlpineLevel", "SnowLevel", "CanyonLevel", "FaultlineLevel", "LavaLevel", "MoonLevel" };

	/// <summary>
	/// Fills EngineHost.scenes, the table from scene name to builder. Program.Main calls this
	/// before its first EngineHost.LoadLevel, so every name the game loads already has an entry.
	/// </summary>
	public static void Register()
	{
		EngineHost.scenes["GameStart"] = GameStart;
		foreach (string level in Levels)
		{
			EngineHost.scenes[level] = Level;
		}
		EngineHost.scenes["OutOfTime"] = () => Screen<TimeOutScreen>("TimeOutScreen", "Out of time!");
		// Besides building the screen, this sets the LastTowerStanding script's whichScreen field
		// to "GameScore", a name that Register also maps below.
		EngineHost.scenes["LastTowerStanding"] = () => Screen<LastTowerStanding>("LastTowerStanding", "Last tower standing").whichScreen = "GameScore";
		EngineHost.scenes["GameScore"] = GameScore;
		EngineHost.scenes["HighScores"] = HighScores;
		EngineHost.scenes["HelpScreen"] = HelpScreen;
		EngineHost.scenes["Demo"] = Demo;
		EngineHost.scenes["GameQuit"] = GameQuit;
	}

	/// <summary>
	/// With parent null the object sits at the root. Otherwise x, y and z are local to the parent:
	/// barrelCamera's (0, 1.5, -3) is measured from its barrel.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Each placeholder differs from the others only by its name, and that name is what
	/// Program.Show prints as texture or skin.
	/// </summary>
	static Texture2D Blank(string name) => new Texture2D(64, 32) { name = name };

	static GUITexture Picture(GameObject go, string texture)
	{
		var picture = go.AddComponent<GUITexture>();
		picture.texture = Blank(texture);
		return picture;
	}

	static GUIText Text(GameObject go, string text)
	{
		var label = go.AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static AudioSource Sound(GameObject go, string clip)
	{
		var source = go.AddComponent<AudioSource>();
		source.clip = new AudioClip(clip);
		return source;
	}

	static Collider Box(GameObject go, float x, float y, float z)
	{
		var box = go.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		return box;
	}

	/// <summary>
	/// Makes an object showing a blank named after itself and adds a T script. The fields are
	/// filled through reflection: overStart and hover get a second blank named "&lt;name&gt; over",
	/// and normalStart gets the picture's own texture. GetField returns null when T has no such
	/// public field, so ?. skips it.
	/// </summary>
	static T Button<T>(string name) where T : MonoBehaviour
	{
		GameObject go = Make(name);
		Picture(go, name);
		var hover = go.AddComponent<T>();
		foreach (string field in new[] { "overStart", "hover" })
		{
			typeof(T).GetField(field)?.SetValue(hover, Blank(name + " over"));
		}
		typeof(T).GetField("normalStart")?.SetValue(hover, go.guiTexture.texture);
		return hover;
	}

	/// <summary>
	/// Each public Font field of SetFontSize gets a new Font named after the field. Fields of other
	/// types, such as the two flags HighScores sets afterwards, are left alone.
	/// </summary>
	static void Fonts(SetFontSize size)
	{
		foreach (System.Reflection.FieldInfo field in typeof(SetFontSize).GetFields())
		{
			if (field.FieldType == typeof(Font))
			{
				field.SetValue(size, new Font(field.Name));
			}
		}
	}

	static void GameStart()
	{
		// The manager and its two audio children are built only while GameManager.instance is
		// unset, so reloading GameStart reuses the one already there.
		if (!GameManager.instance)
		{
			GameObject manager = Make("GameManager");
			var gm = manager.AddComponent<GameManager>();
			gm.GameAudio = Make("GameAudio", manager.transform);
			Sound(gm.GameAudio, "game music");
			gm.MenuAudio = Make("MenuAudio", manager.transform);
			Sound(gm.MenuAudio, "menu music");
		}
		// The same rule applies here: a new AudioPlayerSetup is made only when
		// AudioPlayerSetup.iAudioPlayer is unset.
		if (!AudioPlayerSetup.iAudioPlayer)
		{
			var player = Make("AudioPlayer").AddComponent<AudioPlayerSetup>();
			player.MenuAudio = new AudioClip("menu theme");
			player.GameAudio = new AudioClip("game theme");
		}
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SetUpAudio>();
		GameObject background = Make("Background");
		Picture(background, "menu background");
		background.AddComponent<AspectCorrection>();
		background.AddComponent<SetCursor>();
		GameObject title = Make("Title");
		Text(title, "ARTILLERY");
		Fonts(title.AddComponent<SetFontSize>());
		title.AddComponent<SetTextColour>().Colour = new Color(1, 0.8f, 0);
		GameObject press = Make("PressStart");
		Text(press, "Click Start to play");
		var pulse = press.AddComponent<ChangeColour>();
		pulse.color1 = Color.white;
		pulse.color2 = Color.red;
		GameObject beta = Make("DemoOverlay");
		Picture(beta, "demo overlay");
		beta.AddComponent<DisplayBetaGUI>();
		// The StartButton script shares its object with the buttonHover script, and it gets the
		// menu background and a blank loading texture.
		var start = Button<buttonHover>("StartButton").gameObject.AddComponent<StartButton>();
		start.loadingText = Blank("loading");
		start.GUIBackground = background;
		Button<buttonHover>("HighScoreButton").gameObject.AddComponent<HighScoreButton>();
		var help = Button<HelpButton>("HelpButton");
		help.gameObject.AddComponent<loadInstructions>();
		help.helpScreen = Picture(Make("HelpOverlay"), "help overlay");
		Button<buttonHover>("QuitButton").gameObject.AddComponent<QuitButton>();
		for (int i = 1; i <= 3; i++)
		{
			// Each enemy picture starts on its "_off" texture, for example menu_enemy_2_off.
			Picture(Make("menu_enemy_" + i), "menu_enemy_" + i + "_off").gameObject.AddComponent<changeEnemies>();
		}
		// The elements the Start button hides while the level loads.
		string[] hidden = { "StartButton", "HighScoreButton", "HelpButton", "QuitButton", "menu_enemy_1", "menu_enemy_2", "menu_enemy_3", "Title", "PressStart", "DemoOverlay", "HelpOverlay" };
		// n walks through hidden, one entry for each GUIElement field found.
		int n = 0;
		// Fields are taken in the order GetFields returns them. Each field whose name starts with
		// "GUIElement" gets the next object from hidden. Past the eleventh, a new object
		// MenuDecor<n> is made, so a twelfth field gets MenuDecor11.
		foreach (System.Reflection.FieldInfo field in typeof(StartButton).GetFields())
		{
			if (field.Name.StartsWith("GUIElement"))
			{
				GameObject element = n < hidden.Length ? GameObject.Find(hidden[n]) : Make("MenuDecor" + n);
				// An object that already carries a GUI element, such as Title with its text, keeps
				// it. Others, such as a new MenuDecor, get a "decor" picture.
				if (!element.guiElement)
				{
					Picture(element, "decor");
				}
				field.SetValue(start, element);
				n++;
			}
		}
	}

	static void Level()
	{
		// The one builder shared by all levels reads the name of the scene being loaded.
		string level = Application.loadedLevelName;
		GameObject camera = Make("Main Camera", null, 0, 10, -15);
		camera.AddComponent<Camera>();
		camera.AddComponent<FogOff>();
		// This overhead camera starts disabled, beside the enabled main camera at (0, 10, -15).
		Make("MainPanoCamera", null, 0, 40, 0).AddComponent<Camera>().enabled = false;
		GameObject gui = Make("GUI");
		var velocity = Make("velocity", gui.transform);
		// The script's texture and the picture's texture are the same Texture2D object, cast from
		// Texture. The health, timer and score counters below repeat this pattern.
		velocity.AddComponent<VelocityTextureSet>().texture = (Texture2D)Picture(velocity, "velocity gauge").texture;
		var health = Make("playerHealth", gui.transform);
		health.AddComponent<HealthTextureSet>().texture = (Texture2D)Picture(health, "health bar").texture;
		var smudge = Make("barrelSmudgeGUI", gui.transform);
		Picture(smudge, "smudge0");
		var smudges = smudge.AddComponent<SetSmudge>();
		// Sets the eleven fields cameraSmudge0 to cameraSmudge10. Plain GetField is used here, so
		// SetSmudge must have every one of them.
		for (int i = 0; i <= 10; i++)
		{
			typeof(SetSmudge).GetField("cameraSmudge" + i).SetValue(smudges, Blank("smudge" + i));
		}
		Make("noiseCamera", gui.transform).AddComponent<Camera>().enabled = false;
		Make("noiseCamera2", gui.transform).AddComponent<Camera>().enabled = false;
		Text(Make("onlineHelp", gui.transform), "").enabled = false;
		GUIText wind = Text(Make("wind", gui.transform), "");
		GUITexture difficulty = Picture(Make("difficulty", gui.transform), "difficulty");
		GUIText kills = Text(Make("kills", gui.transform), "");
		GameObject fps = Make("FPS", gui.transform);
		Text(fps, "");
		fps.AddComponent<FramesPerSecond>();
		GameObject debug = Make("ScoreDebug", gui.transform);
		Text(debug, "");
		debug.AddComponent<scoreDebug>();
		GameObject levelName = Make("LevelName", gui.transform);
		Text(levelName, level).enabled = false;
		levelName.AddComponent<setupTxt>();
		GameObject timer = Make("timer");
		timer.AddComponent<TimerTextureSet>().texture = (Texture2D)Picture(timer, "timer digits").texture;
		GameObject scores = Make("ScoreDisplay");
		// Five digit counters, score_counter1 to score_counter5, all under ScoreDisplay.
		for (int i = 1; i <= 5; i++)
		{
			GameObject counter = Make("score_counter" + i, scores.transform);
			counter.AddComponent<ScoreTextureSet>().texture = (Texture2D)Picture(counter, "digits").texture;
		}
		GameObject bonus = Make("BonusDisplay");
		foreach (string icon in new[] { "Health", "MegaBlast", "Radar" })
		{
			Picture(Make(icon, bonus.transform), icon + " icon");
		}
		Text(Make("velocityText"), "");
		Text(Make("feedbackText"), "");

		// GameLogic carries GameState. Bombardier.StartNewMission finds this GameState to run each
		// new bomber mission.
		GameObject logic = Make("GameLogic");
		var state = logic.AddComponent<GameState>();
		(state.HUDwind, state.HUDdifficulty, state.HUDkills) = (wind, difficulty, kills);
		(state.beginner2DTexture, state.advance2DTexture, state.expert2DTexture) = (Blank("beginner"), Blank("advance"), Blank("expert"));
		logic.AddComponent<ExitGameBackToStartScreen>();
		Sound(logic, "");
		var announcer = logic.AddComponent<PlayTurretSounds>();
		// Every public field of PlayTurretSounds gets an AudioClip named after the field.
		foreach (System.Reflection.FieldInfo field in typeof(PlayTurretSounds).GetFields())
		{
			field.SetValue(announcer, new AudioClip(field.Name));
		}

		// The box is 1 high with its centre at y = -0.5, so the ground's top lies at y = 0, and it
		// spans 400 by 400.
		GameObject terrain = Make("GameTerrain", null, 0, -0.5f, 0);
		Box(terrain, 400, 1, 400);
		terrain.AddComponent<TerrainGameLogic>();
		// A second GameTerrain box, 5.5 high with its centre at 2.75, rests on the ground at z =
		// 20. That places it between the player at z = 0 and the enemies at z = 34 to 40: this is
		// the mountain the existing comment on the barrel refers to.
		Box(Make("GameTerrain", null, 0, 2.75f, 20), 12, 5.5f, 2);
		if (level == "MoonLevel")
		{
			Make("Asteroid", null, 0, 30, 60).AddComponent<AsteroidRotate>();
		}
		// Boxes 1 high centred at y = 0.5 rest on the ground, as the player and the enemies do.
		Box(Make("healthBunker", null, 12, 0.5f, 18), 2, 1, 2);
		Box(Make("nukeBunker", null, -12, 0.5f, 18), 2, 1, 2);
		Box(Make("bonusBunker", null, 0, 0.5f, 70), 2, 1, 2);
		Box(Make("dish", null, 30, 1, 65), 2, 2, 2);

		// These three explosion prefabs are shared by the player's shell, the computer's shell and
		// the bomb.
		Transform explosion = Explosion("explosionLandSea"), enemyExplosion = Explosion("explosionEnemy"), playerExplosion = Explosion("explosionPlayer");
		GameObject playerShell = Shell("playerShell");
		var shellAI = playerShell.AddComponent<ProjectileAI>();
		(shellAI.explosionEnemyPrefab, shellAI.explosionLandSeaPrefab) = (enemyExplosion, explosion);
		GameObject cpuShell = Shell("cpuShell");
		var blast = cpuShell.AddComponent<CPUExplode>();
		(blast.explosionPlayerPrefab, blast.explosionEnemyPrefab, blast.explosionLandSeaPrefab) = (playerExplosion, enemyExplosion, explosion);
		cpuShell.AddComponent<CPUProjectileGameLogic>();
		GameObject smoke = GameObject.Prefab("smoke");
		smoke.AddComponent<Renderer>();
		smoke.AddComponent<ObjGrowUp>();
		// Smoke grows and then fades, with waitTime 4, and is handed to each enemy as its
		// smokerPrefab.
		smoke.AddComponent<ObjFadeAndDestroy>().waitTime = 4;

		GameObject bomb = Shell("bomb");
		var bombBlast = bomb.AddComponent<CPUExplode>();
		(bombBlast.explosionPlayerPrefab, bombBlast.explosionEnemyPrefab, bombBlast.explosionLandSeaPrefab) = (playerExplosion, enemyExplosion, explosion);
		GameObject bomber = GameObject.Prefab("bomber");
		bomber.AddComponent<Bombardier>().bomb = bomb.rigidbody;
		// The child named "bomber" holds the bomber's renderer, its 3×1×3 collider and
		// destroyBomber. The Bombardier script stays on the parent prefab.
		GameObject body = Make("bomber", bomber.transform);
		body.AddComponent<Renderer>();
		Box(body, 3, 1, 3);
		body.AddComponent<destroyBomber>().explosionPrefab = enemyExplosion;
		// Keeps the prefab for later missions. The first bomber flies at y = 15, Bombardier's
		// default altitude, and starts 60 from the middle along z, the default range.
		Bombardier.bomberPrefab = bomber.transform;
		Object.Instantiate(bomber, new Vector3(0, 15, -60), Quaternion.identity);

		// The name "Player" matters, because DealHit, ChooseTarget and TurretBelow find the player
		// by that root name.
		GameObject player = Make("Player", null, 0, 0.5f, 0);
		Box(player, 2, 1, 2);
		var turretLogic = player.AddComponent<TurretGameLogic>();
		Skins(turretLogic);
		player.AddComponent<TurretSkin>();
		player.AddComponent<ToggleCameraViews>();
		Sound(player, "");
		player.AddComponent<AudioPlayer>().beenDestroyed = new AudioClip("beenDestroyed");
		Make("PanoCamera", player.transform, 0, 15, -20).AddComponent<Camera>();
		// Builds a chain Player/turret/barrel/barrelCamera for the camera, separate from the
		// playerTurret/playerBarrel pair that turns and fires.
		GameObject rig = Make("barrelCamera", Make("barrel", Make("turret", player.transform).transform).transform, 0, 1.5f, -3);
		rig.AddComponent<Camera>();
		rig.AddComponent<CameraShake>();
		GameObject playerTurret = Make("playerTurret", player.transform, 0, 1, 0);
		playerTurret.AddComponent<Renderer>();
		playerTurret.AddComponent<TurretRotate>();
		GameObject playerBarrel = Make("playerBarrel", playerTurret.transform, 0, 0.5f, 0);
		playerBarrel.AddComponent<Renderer>();
		// This level's barrel lifts up to 45 degrees (PitchDown), enough to lob over the mountain.
		playerBarrel.AddComponent<BarrelPitch_notwork>().minAngle = -45;
		// The muzzle sits 1.6 along the barrel's local z, and FireProjectile launches copies of
		// playerShell's rigidbody.
		GameObject shootFrom = Make("shootFrom", playerBarrel.transform, 0, 0, 1.6f);
		shootFrom.AddComponent<FireProjectile>().projectile = playerShell.rigidbody;

		// One (x, z) spot per enemy: cpuTurret1 at (0, 40), cpuTurret2 at (-25, 34) and cpuTurret3
		// at (25, 34).
		float[][] places = { new[] { 0f, 40f }, new[] { -25f, 34f }, new[] { 25f, 34f } };
		for (int i = 1; i <= GameManager.sel_enemies; i++)
		{
			// DealHit and TurretBelow recognise a computer turret by a root name containing
			// "cpuTurret".
			GameObject enemy = Make("cpuTurret" + i, null, places[i - 1][0], 0.5f, places[i - 1][1]);
			// Each enemy starts facing the player. For cpuTurret2, for example, it looks along
			// (25, 0, -34).
			enemy.transform.rotation = Quaternion.LookRotation(player.transform.position - enemy.transform.position);
			Box(enemy, 2, 1, 2);
			var tower = enemy.AddComponent<CPUTowerGameLogic>();
			Skins(tower);
			tower.smokerPrefab = smoke.transform;
			enemy.AddComponent<TurretSkin>();
			enemy.AddComponent<CPUTurretAI>();
			Make("smoker", enemy.transform, 0, 1, 0);
			// These names match CPUTurretAI.AimAt, which looks up transform.Find("turret") and
			// then Find("barrel"). AimAt also reads the barrel's CPUCheckForMountainsInFront and
			// CPUFireProjectile.
			GameObject turret = Make("turret", enemy.transform, 0, 1, 0);
			turret.AddComponent<Renderer>();
			Box(turret, 1.4f, 1, 1.4f);
			GameObject barrel = Make("barrel", turret.transform, 0, 1.2f, 0);
			barrel.AddComponent<Renderer>();
			barrel.AddComponent<CPUFireProjectile>().projectile = cpuShell.rigidbody;
			barrel.AddComponent<CPUCheckForMountainsInFront>();
			Sound(barrel, "cpu fire");
			Make("shootFrom", barrel.transform, 0, 0, 1);
		}
	}

	/// <summary>
	/// Sets six skin fields by name through reflection, on both TurretGameLogic and
	/// CPUTowerGameLogic, so each of those types needs all six fields.
	/// </summary>
	static void Skins(MonoBehaviour turret)
	{
		foreach (string skin in new[] { "SnowTex", "SnowTex30", "SnowTex70", "NormalTex", "NormalTex30", "NormalTex70" })
		{
			turret.GetType().GetField(skin).SetValue(turret, Blank(skin));
		}
	}

	/// <summary>
	/// A shell prefab is a rigidbody with a 0.3 box. The firing scripts receive its rigidbody.
	/// </summary>
	static GameObject Shell(string name)
	{
		GameObject shell = GameObject.Prefab(name);
		shell.AddComponent<Rigidbody>();
		Box(shell, 0.3f, 0.3f, 0.3f);
		return shell;
	}

	/// <summary>
	/// The Expando on the prefab gets the child that carries the ParticleEmitter. The method
	/// returns a Transform because the shell scripts' explosion fields take that type.
	/// </summary>
	static Transform Explosion(string name)
	{
		GameObject explosion = GameObject.Prefab(name);
		explosion.AddComponent<Renderer>();
		GameObject debris = Make("debris", explosion.transform);
		debris.AddComponent<ParticleEmitter>();
		explosion.AddComponent<Expando>().debris = debris.transform;
		return explosion.transform;
	}

	/// <summary>
	/// Builds a camera, a picture named after the screen with SetCursor, and a "Message" text. T is
	/// added to the picture object and returned so the caller can set its fields.
	/// </summary>
	static T Screen<T>(string name, string message) where T : MonoBehaviour
	{
		Make("Main Camera").AddComponent<Camera>();
		GameObject screen = Make(name);
		Picture(screen, name);
		screen.AddComponent<SetCursor>();
		Text(Make("Message"), message);
		return screen.AddComponent<T>();
	}

	static void GameScore()
	{
		Make("Main Camera").AddComponent<Camera>();
		Make("Background").AddComponent<SetCursor>();
		var score = Make("Score").AddComponent<DisplayScore>();
		foreach (System.Reflection.FieldInfo field in typeof(DisplayScore).GetFields())
		{
			// Every public field of DisplayScore gets a GUIText on a child under Score, named
			// after the field with "Txt" removed: a field fooTxt gets a child "foo".
			field.SetValue(score, Text(Make(field.Name.Replace("Txt", ""), score.transform), ""));
		}
		GameObject name = Make("PlayersName");
		Text(name, "");
		name.AddComponent<TypingInName>();
		GameObject dialog = Make("Dialog");
		// The name dialog starts hidden.
		Picture(dialog, "enter your name").enabled = false;
		dialog.AddComponent<MouseClickHide>();
		var back = Button<BackButton>("BackButton");
		(back.PlayersName, back.dialog) = (name.guiText, dialog);
	}

	static void HighScores()
	{
		Make("Main Camera").AddComponent<Camera>();
		GameObject list = Make("HighScores");
		Text(list, "");
		var size = list.AddComponent<SetFontSize>();
		Fonts(size);
		(size.MainFont, size.HighScoreFont) = (false, true);
		// One text object serves both SetFontSize and DisplayHighScores.HighScores.
		list.AddComponent<DisplayHighScores>().HighScores = list.guiText;
		Button<BackButtonHS>("BackButtonHS");
	}

	static void HelpScreen()
	{
		Make("Main Camera").AddComponent<Camera>();
		GameObject page = Make("HelpScreen");
		Picture(page, "help1");
		var pages = page.AddComponent<changeHelpPage>();
		(pages.help1, pages.help2, pages.helpscreen) = ((Texture2D)page.guiTexture.texture, Blank("help2"), page.transform);
		GameObject hint = Make("HelpHint");
		// The hint starts at alpha 0, so it is invisible until FadeIn works on it.
		Picture(hint, "press i").color = new Color(0.5f, 0.5f, 0.5f, 0);
		hint.AddComponent<FadeIn>();
		Make("BackToStart").AddComponent<BackToStart>();
	}

	static void Demo()
	{
		Make("Main Camera").AddComponent<Camera>();
		GameObject page = Make("DemoScreen");
		Picture(page, "demo1");
		var pages = page.AddComponent<changePageDemo>();
		(pages.screen1, pages.screen2, pages.screen3, pages.demoscreen) = (Blank("demo1"), Blank("demo2"), Blank("demo3"), page.transform);
		Make("returnToMenu").AddComponent<returnToMenu>();
		Make("GoToStart").AddComponent<GoToStart>();
		Make("LoadWebsite").AddComponent<LoadWebsite>();
		Make("LoadWebsiteBuy").AddComponent<LoadWebsiteBuy>();
		Button<BuyWWWButton>("BuyWWWButton");
	}

	static void GameQuit()
	{
		// The quit screen carries the Quit script, and a YesButton is added alongside it.
		Screen<Quit>("QuitScreen", "Thanks for playing");
		Button<YesButton>("YesButton");
	}
}
