/*
 * Checks the small helper scripts. Menu and level screens get their fonts, colours, aspect scale,
 * overlay, volume, frame count, score text and fog. A hand-built object shows blinking, audio
 * fade-out, surviving a level change, rotation and a coroutine move. A box lays out its pieces,
 * sounds play on request, and a shell runs programs. Built puts scripts together on one object
 * inside EngineHost.Build, so they start as the host starts objects.
 */
using UnityEngine;
using Xunit;

public class HelperTests
{
	/// <summary>
	/// Gives the object a GUIText and an AudioSource whose clip is named after the object, then
	/// adds each script given.
	/// </summary>
	static GameObject Built(string name, params System.Type[] scripts)
	{
		GameObject go = null;
		EngineHost.Build(() =>
		{
			go = new GameObject(name);
			go.AddComponent(typeof(GUIText));
			go.AddComponent(typeof(AudioSource)).audio.clip = new AudioClip(name);
			foreach (System.Type script in scripts)
			{
				go.AddComponent(script);
			}
		});
		return go;
	}

	[Fact]
	public void MenuHelpersSetFontsColoursAspectOverlayAndVolume()
	{
		// The volume is set away from 1 before the menu starts, so the check below shows the menu
		// set it back to 1.
		AudioListener.volume = 0.3f;
		Play.Start();
		Assert.Equal(("MainStandard1024", new Color(1, 0.8f, 0)), (Play.Find("Title").guiText.font.name, Play.Find("Title").guiText.material.color));
		Assert.Equal(1.5f, Play.Find("Background").transform.localScale.x, 3);
		Assert.True(Play.Find("DemoOverlay").guiTexture.enabled);
		Assert.Equal(1, AudioListener.volume);
		Play.Seconds(0.48f);
		Assert.Equal(0.5f, Play.Find("PressStart").guiText.material.color.g, 3);
		EngineHost.LoadLevel("HighScores");
		Play.Frames(1);
		Assert.Equal("HighScoreStandard1024", Play.Find("HighScores").guiText.font.name);
		Screen.showCursor = false;
		EngineHost.LoadLevel("GameScore");
		// Loading GameScore shows the cursor again at once, before any frame runs.
		Assert.True(Screen.showCursor);
	}

	[Fact]
	public void LevelHelpersCountFramesScoreFogAndShowTheSetupText()
	{
		Play.Level(1);
		Assert.False(Play.Find("GUI/LevelName").guiText.enabled);
		GameManager.gameScore = 420;
		RenderSettings.fog = false;
		Play.Seconds(1);
		// One second is 50 frames of 0.02 s, so the frame counter reads 50. The score text copies
		// gameScore, and fog turned off has been turned back on.
		Assert.Equal(("50", "420"), (Play.Find("GUI/FPS").guiText.text, Play.Find("GUI/ScoreDebug").guiText.text));
		Assert.True(Play.Find("GUI/LevelName").guiText.enabled);
		Assert.True(RenderSettings.fog);
	}

	[Fact]
	public void BlinkFadeOutKeptObjectsAsteroidAndCoroutineTest()
	{
		Play.Start();
		GameObject text = Built("text", typeof(Blink), typeof(FadeOutAudio), typeof(DontDestroyGO), typeof(AsteroidRotate), typeof(CoroutineTest));
		Assert.Equal(new Vector3(0, 0, 1), text.transform.position);
		text.SendMessage("BlinkFor", 0.1f);
		Assert.Equal(Color.red, text.guiText.material.color);
		Play.Seconds(1);
		Assert.Equal(Color.white, text.guiText.material.color);
		Assert.Equal(0.5f, text.transform.eulerAngles.y, 2);
		FadeOutAudio.DoFadeOut();
		Play.Seconds(0.5f);
		Assert.Equal(0.25f, text.audio.volume, 2);
		Play.Seconds(0.5f);
		Assert.Equal(0, text.audio.volume);
		// The object outlives the level change, and within the next second CoroutineTest has moved
		// it up by 1.
		EngineHost.LoadLevel("HelpScreen");
		Assert.True(text);
		Play.Seconds(1);
		Assert.Equal(new Vector3(0, 1, 1), text.transform.position);
	}

	[Fact]
	public void GuiBoxLaysOutItsPiecesAroundTheTargetSize()
	{
		Play.Start();
		GameObject box = null;
		EngineHost.Build(() =>
		{
			box = new GameObject("Box");
			foreach (string piece in new[] { "Top", "Bottom", "Left", "Right", "Top Left", "Top Right", "Bottom Right", "Bottom Left" })
			{
				new GameObject(piece).transform.parent = box.transform;
			}
			var layout = (GUIBox)box.AddComponent(typeof(GUIBox));
			(layout.targetWidth, layout.targetHeight) = (6, 4);
		});
		Play.Frames(1);
		Assert.Equal(new Vector3(6, -4, 0), box.transform.Find("Bottom Right").localPosition);
		Assert.Equal((5f, 3f), (box.transform.Find("Bottom").localScale.x, box.transform.Find("Left").localScale.y));
	}

	[Fact]
	public void SoundsPlayWhatIsAskedFor()
	{
		Play.Level(1);
		GameManager.nukeEnabled = true;
		// With the nuke enabled, holding Fire for one frame sets off the nuke sound on GameLogic
		// and clears the turret sound request.
		Play.Hold("Fire", 1);
		Play.Frames(1);
		Assert.Equal("nukeDeployed", Play.Find("GameLogic").audio.clip.name);
		Assert.True(Play.Find("GameLogic").audio.isPlaying);
		Assert.Equal("", GameManager.playWhichTurretSound);
		GameObject speaker = Built("speaker", typeof(StartSound));
		speaker.SendMessage("PlayNow");
		Assert.True(speaker.audio.isPlaying);
		GameManager.playWhichTurretSound = "beenDestroyed";
		// Even with PlayTurretSounds disabled on GameLogic, the requested turret sound plays on
		// Player on the next frame.
		Play.Script<PlayTurretSounds>("GameLogic").enabled = false;
		Play.Frames(1);
		Assert.Equal("beenDestroyed", Play.Find("Player").audio.clip.name);
	}

	[Fact]
	public async System.Threading.Tasks.Task ShellRunsAProgramAndReadsItsOutput()
	{
		Assert.Equal("hello\n", Shell.shell("echo", "hello"));
		// Much written to the error stream: the output still arrives.
		var loudOnErrors = System.Threading.Tasks.Task.Run(() => Shell.shell("sh", "-c \"head -c 200000 /dev/zero >&2; echo done\""));
		Assert.Equal("done\n", await loudOnErrors.WaitAsync(System.TimeSpan.FromSeconds(10)));
		using System.Diagnostics.Process running = Shell.shellp("cat", "");
		running.StandardInput.WriteLine("typed");
		running.StandardInput.Close();
		Assert.Equal("typed", running.StandardOutput.ReadLine());
	}
}
