/*
 * Drives the game through its end screens: winning, running out of time, escaping to the menu, and
 * the win screen's return key. It then covers the score screen, which takes a typed name and posts
 * the score to a local score server, and the fading and loading screens that change level. Each
 * step is timed in game seconds or frames, so the asserts check which level is loaded on either
 * side of each switch.
 */
using UnityEngine;
using Xunit;

public class EndTests
{
	[Fact]
	public void LastTurretStandingWinsScoresAndGoesOnToTheScoreScreen()
	{
		Play.Level(1);
		Play.Find("cpuTurret1").SendMessage("ApplyDamage", 200);
		// The win level switch is not yet due at 1.9 s but has happened by 2.1 s, since a
		// requested level loads only at the end of a frame.
		Play.Seconds(1.9f);
		Assert.Equal("CanyonLevel", Application.loadedLevelName);
		Play.Seconds(0.2f);
		Assert.Equal("LastTowerStanding", Application.loadedLevelName);
		Play.Frames(1);
		Assert.True(GameManager.youWon);
		// The clock at the win, less the 2 s lasted.
		Assert.Equal((5000, 5000 + 185 - 2), (GameManager.scoreLastStanding, GameManager.scoreFinalScore));
		Play.Seconds(5);
		Assert.Equal("GameScore", Application.loadedLevelName);
		Play.Frames(10);
		Assert.Equal(("1", "0", "2", "5000", "183", "5183"), (Play.Find("Score/TurretsFought").guiText.text, Play.Find("Score/TurretsDestroyed").guiText.text,
			Play.Find("Score/TimeLasted").guiText.text, Play.Find("Score/LastStanding").guiText.text, Play.Find("Score/PlusTimeTaken").guiText.text, Play.Find("Score/FinalScore").guiText.text));
		Assert.Equal(187f, (float)GameManager.timeLeft);
		Play.NoErrors();
	}

	[Fact]
	public void OutOfTimeShowsItsScreenThenTheScores()
	{
		Play.Level(1);
		// The clock runs out 0.5 s in; the OutOfTime level then loads between 1.45 s and 1.55 s.
		GameManager.timeLeft = 0.5f;
		Play.Seconds(1.45f);
		Assert.Equal("CanyonLevel", Application.loadedLevelName);
		Play.Seconds(0.1f);
		Assert.Equal("OutOfTime", Application.loadedLevelName);
		Assert.False(GameManager.youWon);
		Play.Seconds(5);
		Assert.Equal("GameScore", Application.loadedLevelName);
		Play.NoErrors();
	}

	[Fact]
	public void EscapeGoesBackToAMenuThatStaysThere()
	{
		Play.Level(1);
		GameManager.timeLeft = 1f;
		GameManager.playerDead = true;
		// With the player dead and time left, the game runs at three times speed. Escape brings it
		// back to normal speed and goes to the menu.
		Play.Frames(1);
		Assert.Equal(3f, Time.timeScale);
		Play.Hold("escape", 1);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Assert.Equal(1, GameManager.howManyEscapes);
		Play.Seconds(3);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Assert.True(Play.Find("GameManager/MenuAudio").audio.isPlaying);
		Play.NoErrors();
	}

	[Fact]
	public void ReturnOnTheWinScreenGoesOnAtOnce()
	{
		Play.Start();
		EngineHost.LoadLevel("LastTowerStanding");
		Play.Hold("return", 1);
		Play.Seconds(0.6f);
		Assert.Equal("GameScore", Application.loadedLevelName);
	}

	[Fact]
	public void ScoreScreenTakesTheTypedNamePostsAndListsTheScore()
	{
		using var server = ScoreServer.Server.Start();
		// Score requests made through WWW reach this server started for the test.
		WWW.baseUrl = server.BaseUrl;
		Play.Start();
		(GameManager.gameScore, GameManager.scoreFinalScore, GameManager.scoreTurretsDestroyed, GameManager.scoreTimeLasted) = (1500, 6859, 3, 61);
		EngineHost.LoadLevel("GameScore");
		Play.Click("BackButton");
		Assert.True(Play.Find("Dialog").guiTexture.enabled);
		Play.Click("Dialog");
		Assert.False(Play.Find("Dialog").guiTexture.enabled);
		// The backspace removes the second b, so the name saved on the next click is Bob.
		EngineHost.Type("Bobb\b");
		Play.Frames(1);
		Play.Click("BackButton");
		Assert.Equal("Bob", PlayerPrefs.GetString("Player's Name"));
		Play.Seconds(0.6f);
		Assert.Equal("HighScores", Application.loadedLevelName);
		Play.Frames(2);
		Assert.True(GameManager.scoreSet);
		// The listed line holds the name, final score, turrets destroyed and time lasted set
		// above.
		Assert.Equal("Bob 6859 3 61", Play.Find("HighScores").guiText.text);
		Play.Click("BackButtonHS");
		Play.Seconds(0.6f);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Play.NoErrors();
	}

	[Fact]
	public void NoScoreGoesToTheMenuPostingNothingWithTheSavedName()
	{
		using var server = ScoreServer.Server.Start();
		WWW.baseUrl = server.BaseUrl;
		Play.Start();
		PlayerPrefs.SetString("Player's Name", "Ann");
		EngineHost.LoadLevel("GameScore");
		Play.Frames(1);
		Assert.Equal("Ann", Play.Find("PlayersName").guiText.text);
		Play.Click("BackButton");
		Play.Seconds(0.6f);
		Assert.Equal("GameStart", Application.loadedLevelName);
		Play.Click("HighScoreButton");
		Play.Seconds(0.6f);
		Play.Frames(2);
		// Nothing was posted for a zero score, so the list comes back empty.
		Assert.Equal("", Play.Find("HighScores").guiText.text);
		// With the server gone the request fails, and the screen shows the failure message with
		// WWW's error after it.
		server.Dispose();
		EngineHost.LoadLevel("HighScores");
		Play.Frames(2);
		Assert.StartsWith("The scores could not be loaded: ", Play.Find("HighScores").guiText.text);
		// Posting with no server leaves scoreSet false and an error message behind.
		GameManager.instance.StartCoroutine(GameManager.instance.PostScore(800, 1, 30, "Cy").GetEnumerator());
		Play.Frames(1);
		Assert.False(GameManager.scoreSet);
		Assert.NotEqual("", GameManager.errorMessage);
	}

	[Fact]
	public void FadingSceneChangeCoversLoadsUncoversAndGoes()
	{
		Play.Start();
		Play.Click("HelpButton");
		// A quarter second in, the covering fade is about half drawn. By 0.55 s the help level has
		// loaded, and the same fade object has survived the load.
		Play.Seconds(0.25f);
		GameObject fade = Play.Find("Fade");
		Assert.InRange(fade.guiTexture.color.a, 0.4f, 0.6f);
		Play.Seconds(0.3f);
		Assert.Equal("HelpScreen", Application.loadedLevelName);
		Assert.True(fade);
		Play.Seconds(0.25f);
		Assert.InRange(fade.guiTexture.color.a, 0.3f, 0.7f);
		Texture texture = fade.guiTexture.texture;
		Play.Seconds(0.3f);
		Assert.False(fade);
		// The fade's texture is destroyed along with it.
		Assert.False(texture);
		Play.NoErrors();
	}

	[Fact]
	public void LoadingScreenFadesToTheLevelLastPlayed()
	{
		Play.Start();
		GameManager.whichLevelHaveIPlayed = "CanyonLevel";
		EngineHost.Build(() => new GameObject("Loading").AddComponent(typeof(Loading)));
		// Loading hides the cursor at once, and 0.6 s later it has loaded the level named in
		// whichLevelHaveIPlayed.
		Assert.False(Screen.showCursor);
		Play.Seconds(0.6f);
		Assert.Equal("CanyonLevel", Application.loadedLevelName);
	}
}
