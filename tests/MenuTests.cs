/*
 * Exercises the menu and its side screens, each test from a fresh Play.Start: the default
 * settings, the start button, the enemy-count buttons, hover textures, the help, demo and quit
 * screens, and the timed jumps between scenes. Scene changes are read from
 * Application.loadedLevelName only after at least a frame or a short wait following the click or
 * load.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SessionStartsOnTheDemoSettingsWithMenuMusic()
	{
		Play.Start();
		Assert.Same(GameManager.instance, Play.Script<GameManager>("GameManager"));
		Assert.Equal("CanyonLevel", GameManager.whichLevel);
		// Demo defaults: beginner, dumbness 0.55, a cpuWaitTime of 6, matching the six seconds the
		// computer turret takes to fire in the hit tests, and 187 s on the clock.
		Assert.Equal(("beginner", 0.55f, 6, 187f), (GameManager.gameDifficulty, GameManager.cpuDumbness, GameManager.cpuWaitTime, (float)GameManager.origTime));
		Assert.True(Play.Find("GameManager/MenuAudio").audio.isPlaying);
		Assert.True(AudioPlayerSetup.iAudioPlayer);
		Play.NoErrors();
	}

	[Fact]
	public void StartResetsTheScoresHidesTheMenuAndLoadsTheLevel()
	{
		Play.Start();
		// Non-zero scores show that the start button clears both; it also swaps the background for
		// the loading picture and hides the enemy buttons and cursor, and the level appears a
		// frame later.
		GameManager.gameScore = 900;
		GameManager.scoreFinalScore = 900;
		Play.Click("StartButton");
		Assert.Equal((0, 0), (GameManager.gameScore, GameManager.scoreFinalScore));
		Assert.Equal("loading", Play.Find("Background").guiTexture.texture.name);
		Assert.False(Play.Find("menu_enemy_2").guiTexture.enabled);
		Assert.False(Screen.showCursor);
		Play.Frames(1);
		Assert.Equal("CanyonLevel", Application.loadedLevelName);
		Play.NoErrors();
	}

	[Fact]
	public void TheFourthStartShowsTheDemoScreen()
	{
		Play.Start();
		// Three games reach the level, each time returning by loading GameStart directly; the
		// fourth click goes to Demo instead.
		for (int game = 1; game <= 3; game++)
		{
			Play.Click("StartButton");
			Play.Frames(1);
			Assert.Equal("CanyonLevel", Application.loadedLevelName);
			EngineHost.LoadLevel("GameStart");
			Play.Frames(1);
		}
		Play.Click("StartButton");
		Play.Frames(1);
		Assert.Equal("Demo", Application.loadedLevelName);
	}

	[Fact]
	public void EnemyButtonsHoverLeaveAndChoose()
	{
		Play.Start();
		// Three enemies start selected; hover shows _on and leaving shows _off, while a click
		// selects, stores the count in PlayerPrefs and deselects the old choice.
		Assert.Equal("menu_enemy_3_sel", Play.Find("menu_enemy_3").guiTexture.texture.name);
		EngineHost.MouseEnter(Play.Find("menu_enemy_1"));
		Assert.Equal("menu_enemy_1_on", Play.Find("menu_enemy_1").guiTexture.texture.name);
		EngineHost.MouseLeave();
		Assert.Equal("menu_enemy_1_off", Play.Find("menu_enemy_1").guiTexture.texture.name);
		Play.Click("menu_enemy_2");
		Assert.Equal(2, GameManager.sel_enemies);
		Assert.Equal(2, PlayerPrefs.GetInt("Number Of Opponents"));
		Assert.Equal("menu_enemy_2_sel", Play.Find("menu_enemy_2").guiTexture.texture.name);
		Assert.Equal("menu_enemy_3_off", Play.Find("menu_enemy_3").guiTexture.texture.name);
		Play.NoErrors();
	}

	[Fact]
	public void ButtonsShowTheirHoverTexture()
	{
		Play.Start();
		EngineHost.MouseEnter(Play.Find("StartButton"));
		Assert.Equal("StartButton over", Play.Find("StartButton").guiTexture.texture.name);
		EngineHost.MouseLeave();
		Assert.Equal("StartButton", Play.Find("StartButton").guiTexture.texture.name);
		// Each other screen's button follows the same naming: its texture name plus " over" while
		// hovered.
		foreach ((string scene, string button) in new[] { ("Demo", "BuyWWWButton"), ("GameQuit", "YesButton"), ("HighScores", "BackButtonHS"), ("GameScore", "BackButton") })
		{
			EngineHost.LoadLevel(scene);
			EngineHost.MouseEnter(Play.Find(button));
			Assert.Equal(button + " over", Play.Find(button).guiTexture.texture.name);
			EngineHost.MouseLeave();
			Assert.Equal(button, Play.Find(button).guiTexture.texture.name);
		}
	}

	[Fact]
	public void HelpOpensFlipsItsPagesAndFades()
	{
		Play.Start();
		// Waits past the menu's first second before hovering; 0.3 s into the hover the help
		// overlay's alpha is only partway up.
		Play.Seconds(1.1f);
		EngineHost.MouseEnter(Play.Find("HelpButton"));
		Play.Seconds(0.3f);
		float overlay = Play.Find("HelpOverlay").guiTexture.color.a;
		Assert.InRange(overlay, 0.1f, 0.5f);
		Assert.Equal("HelpButton over", Play.Find("HelpButton").guiTexture.texture.name);
		Play.Click("HelpButton");
		Play.Seconds(0.6f);
		Assert.Equal("HelpScreen", Application.loadedLevelName);
		// A click on the help picture shows help1 within five frames and help2, fully opaque, a
		// second later; after five more seconds the i key fades in a hint.
		Play.Click("HelpScreen");
		Play.Frames(5);
		Assert.Equal("help1", Play.Find("HelpScreen").guiTexture.texture.name);
		Play.Seconds(1);
		Assert.Equal(("help2", 1f), (Play.Find("HelpScreen").guiTexture.texture.name, Play.Find("HelpScreen").guiTexture.color.a));
		Play.Seconds(5);
		EngineHost.Press("i");
		Play.Seconds(0.25f);
		Assert.InRange(Play.Find("HelpHint").guiTexture.color.a, 0.1f, 0.4f);
		Play.NoErrors();
	}

	[Fact]
	public void DemoScreenFlipsPagesOpensTheWebPagesAndGoesBack()
	{
		Play.Start();
		EngineHost.LoadLevel("Demo");
		Play.Frames(1);
		// Sixty frames after a click the demo screen shows its second page; each website button
		// logs an OpenURL line, and both back buttons return to GameStart.
		Play.Click("DemoScreen");
		Play.Frames(60);
		Assert.Equal("demo2", Play.Find("DemoScreen").guiTexture.texture.name);
		Play.Click("LoadWebsite");
		Play.Click("LoadWebsiteBuy");
		Play.Click("BuyWWWButton");
		Assert.True(Play.Logged("OpenURL http://www.studio.example/") && Play.Logged("OpenURL http://www.studio.example/turret_buy.aspx") && Play.Logged("OpenURL http://games.example/turret_buy.aspx"));
		Play.Click("returnToMenu");
		Play.Seconds(0.6f);
		Assert.Equal("GameStart", Application.loadedLevelName);
		EngineHost.LoadLevel("Demo");
		Play.Click("GoToStart");
		Play.Frames(1);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Play.NoErrors();
	}

	[Fact]
	public void SetUpGoToShowsTheDemoAfterTwoSeconds()
	{
		Play.Start();
		// The component is built inside the scene so its countdown runs: at 1.9 s the menu is
		// still up, by 2.1 s Demo has loaded.
		EngineHost.Build(() => new GameObject("nag").AddComponent<SetUpGoTo>());
		Play.Seconds(1.9f);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Play.Seconds(0.2f);
		Assert.Equal("Demo", Application.loadedLevelName);
	}

	[Fact]
	public void QuitShowsItsScreenThenQuitsOnAClickOrAfterAWait()
	{
		Play.Start();
		Play.Click("QuitButton");
		Play.Seconds(0.6f);
		Assert.Equal("GameQuit", Application.loadedLevelName);
		Play.Click("YesButton");
		Assert.True(Application.quitRequested);
		Play.Start();
		EngineHost.LoadLevel("GameQuit");
		// Left alone, the quit screen quits somewhere between 4.5 and 5.5 s; a click on Yes quits
		// at once.
		Play.Seconds(4.5f);
		Assert.False(Application.quitRequested);
		Play.Seconds(1);
		Assert.True(Application.quitRequested);
	}
}
