/*
 * Drives whole levels through Play's frame stepping and checks how hits on turrets, bunkers,
 * shells and the player change armour, score, time, sounds and displays. Each test starts from
 * Play.Level, which resets the engine and the game's static state, so no test depends on another.
 * Shells are fired by holding Fire, or placed by Play.Drop three units above a target and falling
 * at 20 a second, which reaches it within the ten frames most tests then wait. Every test ends by
 * checking that no error was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HitTests
{
	/// <summary>
	/// Reads the frame of each of the five score counters and joins them as digits, counter 1
	/// first, so a score of 1250 reads "01250".
	/// </summary>
	static string Counters() => string.Concat(new[] { 1, 2, 3, 4, 5 }.Select(i => Play.Frame("ScoreDisplay/score_counter" + i)));

	[Fact]
	public void EachShellOfTheGunScoresItsHitUntilTheTurretIsDestroyed()
	{
		Play.Level(2);
		// Puts the first enemy straight ahead at ten units, where the held Fire lands its shells;
		// twelve frames after each short hold let that shell arrive.
		Play.Find("cpuTurret1").transform.position = new Vector3(0, 0.5f, 10);
		Play.Hold("Fire", 2);
		Play.Frames(12);
		// One shell takes 34 armour, leaving 66, and scores 250 on beginner.
		Assert.Equal((66, 250), (Play.Armour("cpuTurret1"), GameManager.gameScore));
		Assert.Equal("directHit", Play.Find("GameLogic").audio.clip.name);
		Play.Hold("Fire", 2);
		Play.Frames(12);
		Play.Hold("Fire", 2);
		Play.Frames(12);
		Assert.False(GameObject.Find("cpuTurret1"));
		// The third shell destroys the turret and lifts the score from 500 to 1250, more than a
		// plain hit adds, and the kill shows on the kills text and the counters.
		Assert.Equal((1250, 1, "1|1"), (GameManager.gameScore, GameManager.playerScore, Play.Find("GUI/kills").guiText.text));
		Assert.Equal("01250", Counters());
		Assert.True(Play.Find("smoke(Clone)"));
		Play.NoErrors();
	}

	[Fact]
	public void ExpertHitsScoreMoreAddTimeOnlyOnceItRanDownAndHurtInFull()
	{
		Play.Level(2);
		// Setting expert after the level has loaded is enough for the next hit to score 750, three
		// times the beginner 250.
		GameManager.gameDifficulty = "expert";
		float full = (float)GameManager.timeLeft;
		Play.Drop(Play.PlayerShell, Play.Find("cpuTurret1").transform.position);
		Play.Frames(10);
		Assert.Equal((66, 750), (Play.Armour("cpuTurret1"), GameManager.gameScore));
		// The first hit adds no time: the timer has lost only the 0.2 s that the ten frames of
		// flight took.
		Assert.Equal(full - 0.2f, (float)GameManager.timeLeft, 1);
		// Runs the clock down to 40 s below its starting time and zeroes haveHit before the second
		// hit, which then adds 30 s: the result is origTime - 10 - 0.2.
		GameManager.timeLeft = (float)GameManager.origTime - 40;
		GameManager.haveHit = 0;
		Play.Drop(Play.PlayerShell, Play.Find("cpuTurret1").transform.position);
		Play.Frames(10);
		Assert.Equal((32, 1500), (Play.Armour("cpuTurret1"), GameManager.gameScore));
		Assert.Equal((float)GameManager.origTime - 10 - 0.2f, (float)GameManager.timeLeft, 1);
		// A computer shell tagged with its turret's name hits the player for 34 on expert, twice
		// the 17 seen on beginner, and takes 100 off the score.
		Play.Drop(Play.CpuShell, Play.Find("Player").transform.position).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal((66, 1400), (Play.Script<TurretGameLogic>("Player").howMuchArmour, GameManager.gameScore));
		Play.NoErrors();
	}

	[Fact]
	public void SplashAndBunkersGiveTheirBonuses()
	{
		Play.Level(1);
		// Lands 2.5 units beside the enemy for a splash: 10 armour and the radiusHit sound rather
		// than a direct hit.
		Play.Drop(Play.PlayerShell, new Vector3(2.5f, 0, 40));
		Play.Frames(10);
		Assert.Equal((90, "radiusHit"), (Play.Armour("cpuTurret1"), Play.Find("GameLogic").audio.clip.name));
		// Lowers the player's armour so that the health bunker's restore to 100 shows; the bunker
		// also adds 30 s and scores 200.
		Play.Script<TurretGameLogic>("Player").howMuchArmour = 50;
		float time = (float)GameManager.timeLeft;
		Play.Drop(Play.PlayerShell, Play.Find("healthBunker").transform.position);
		Play.Frames(10);
		Assert.Equal((100, "armourRestored", 200), (Play.Script<TurretGameLogic>("Player").howMuchArmour, Play.Find("GameLogic").audio.clip.name, GameManager.gameScore));
		Assert.Equal(time + 30 - 0.2f, (float)GameManager.timeLeft, 1);
		Assert.Equal(1, Play.Frame("BonusDisplay/Health"));
		Play.Drop(Play.PlayerShell, Play.Find("bonusBunker").transform.position);
		Play.Frames(10);
		Play.Drop(Play.PlayerShell, Play.Find("dish").transform.position);
		Play.Frames(10);
		Assert.Equal((6200, "wellDone"), (GameManager.gameScore, Play.Find("GameLogic").audio.clip.name));
		Play.Drop(Play.PlayerShell, Play.Find("nukeBunker").transform.position);
		Play.Frames(10);
		Assert.True(GameManager.nukeEnabled);
		Assert.Equal(1, Play.Frame("BonusDisplay/MegaBlast"));
		// With the nuke armed, one shell destroys the turret from 90 armour, counts the kill and
		// disarms the nuke, clearing its bonus icon.
		GameManager.haveHit = 0;
		Play.Drop(Play.PlayerShell, Play.Find("cpuTurret1").transform.position);
		Play.Frames(10);
		Assert.False(GameObject.Find("cpuTurret1"));
		Assert.Equal((false, 1, "turretDestroyed"), (GameManager.nukeEnabled, GameManager.playerScore, Play.Find("GameLogic").audio.clip.name));
		Assert.Equal(0, Play.Frame("BonusDisplay/MegaBlast"));
		Play.NoErrors();
	}

	[Fact]
	public void ComputerTurretAimsClearsTheMountainAndFires()
	{
		Play.Level(1);
		// Six seconds cover the computer's wait before it fires; by then its barrel is pitched to
		// 290, 70 degrees up, and turned to 180.
		Play.Seconds(6);
		var gun = Play.Script<CPUFireProjectile>("cpuTurret1/turret/barrel");
		Transform barrel = gun.transform;
		Assert.Equal(290, barrel.eulerAngles.x, 1);
		Assert.Equal(180, barrel.eulerAngles.y, 1);
		// The speed that carries a shell 40 units at 70 degrees under 9.81 gravity, from range =
		// v² sin 2θ / g; the test allows 6 percent either way.
		float aimed = Mathf.Sqrt(40 * 9.81f / Mathf.Sin(2 * 70 * Mathf.Deg2Rad));
		Assert.InRange(gun.muzzleVelocity, aimed * 0.94f, aimed * 1.06f);
		Assert.True(GameObject.Find("cpuShell(Clone)"));
		Play.Seconds(0.6f);
		// 0.6 s later the shell has landed on the player, taking 17 armour.
		Assert.Equal((false, 83), ((bool)GameObject.Find("cpuShell(Clone)"), Play.Script<TurretGameLogic>("Player").howMuchArmour));
		Play.NoErrors();
	}

	[Fact]
	public void ComputerShellsHitThePlayerTheTurretsTheShellsAndTheGround()
	{
		Play.Level(2);
		// Naming cpuTurret1 as the shell's parent makes it count as that turret's fire; a direct
		// hit costs the player 17, leaving 83.
		Play.Drop(Play.CpuShell, Play.Find("Player").transform.position).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal((83, 18), (Play.Script<TurretGameLogic>("Player").howMuchArmour, Play.Frame("GUI/playerHealth")));
		// Landing 2.5 units from the player gives splash damage of 11, from 83 to 72.
		Play.Drop(Play.CpuShell, new Vector3(2.5f, 0, 0)).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal(72, Play.Script<TurretGameLogic>("Player").howMuchArmour);
		Assert.Equal("burn baby burn!", Play.Find("feedbackText").guiText.text);
		// A computer shell also hurts another computer turret, for the same 34 a player shell
		// does.
		Play.Drop(Play.CpuShell, Play.Find("cpuTurret2").transform.position).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal(66, Play.Armour("cpuTurret2"));
		// A shell with gravity off hovers as a target; the falling shell half a unit above strikes
		// it and the target is destroyed.
		var target = (Rigidbody)Object.Instantiate(Play.CpuShell, new Vector3(-10, 9, -10), Quaternion.identity);
		target.useGravity = false;
		Play.Drop(Play.CpuShell, new Vector3(-10, 9.5f, -10)).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.False(target);
		Assert.Equal("Projectiles just collided!", Play.Find("feedbackText").guiText.text);
		// Two moving shells that meet: one explosion each.
		((Rigidbody)Object.Instantiate(Play.PlayerShell, new Vector3(-10, 9, -10), Quaternion.identity)).velocity = new Vector3(0, 20, 0);
		// Counts the explosions already live, so the check below sees only the two from this
		// collision.
		int blasts = EngineHost.LiveObjects().Count(go => go.name.StartsWith("explosion"));
		Play.Drop(Play.CpuShell, new Vector3(-10, 9.5f, -10)).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal(blasts + 2, EngineHost.LiveObjects().Count(go => go.name.StartsWith("explosion")));
		Play.NoErrors();
	}

	[Fact]
	public void DamageShowsOnTheHudTheBarrelTheSkinsAndTheCamera()
	{
		Play.Level(1);
		// At 60 armour the HUD shows smudge4 and the turret skin NormalTex30; at 20 it shows
		// smudge8 and the barrel skin NormalTex70.
		var player = Play.Script<TurretGameLogic>("Player");
		player.howMuchArmour = 60;
		Play.Frames(1);
		Assert.Equal(("smudge4", "NormalTex30"), (Play.Find("GUI/barrelSmudgeGUI").guiTexture.texture.name, Play.Find("Player/playerTurret").renderer.material.mainTexture.name));
		player.howMuchArmour = 20;
		Play.Frames(1);
		Assert.Equal(("smudge8", "NormalTex70"), (Play.Find("GUI/barrelSmudgeGUI").guiTexture.texture.name, Play.Find("Player/playerTurret/playerBarrel").renderer.material.mainTexture.name));
		var tower = Play.Script<CPUTowerGameLogic>("cpuTurret1");
		// The enemy's skins take the same names after each 40 of damage.
		tower.ApplyDamage(40);
		Play.Frames(1);
		Assert.Equal("NormalTex30", Play.Find("cpuTurret1/turret").renderer.material.mainTexture.name);
		tower.ApplyDamage(40);
		Play.Frames(1);
		Assert.Equal("NormalTex70", Play.Find("cpuTurret1/turret/barrel").renderer.material.mainTexture.name);
		// From 40, a beginner hit of 17 leaves 23, low enough for the armour warning sound; the
		// barrel camera is knocked off its 1.5 height and back on it within a second.
		player.howMuchArmour = 40;
		Play.Drop(Play.CpuShell, Play.Find("Player").transform.position).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.Equal((23, 6, "armorWarning"), (player.howMuchArmour, Play.Frame("GUI/playerHealth"), Play.Find("GameLogic").audio.clip.name));
		Assert.NotEqual(0, Play.Find("Player/turret/barrel/barrelCamera").transform.localPosition.y - 1.5f, 2);
		Play.Seconds(1);
		Assert.Equal(1.5f, Play.Find("Player/turret/barrel/barrelCamera").transform.localPosition.y, 3);
		Play.NoErrors();
	}

	[Fact]
	public void PlayerDeathHandsOverToTheSpectatorViewAtTripleSpeed()
	{
		Play.Level(2);
		// Five armour is less than one hit's 17, so the player is destroyed and the spectator
		// cameras, the help text and a tripled time scale take over.
		Play.Script<TurretGameLogic>("Player").howMuchArmour = 5;
		Play.Drop(Play.CpuShell, Play.Find("Player").transform.position).SendMessage("StoreParentName", "cpuTurret1");
		Play.Frames(10);
		Assert.False(GameObject.Find("Player"));
		Assert.True(GameManager.playerDead);
		Assert.True(Play.Find("MainPanoCamera").camera.enabled && Play.Find("GUI/noiseCamera").camera.enabled);
		Assert.StartsWith("Use your mouse", Play.Find("GUI/onlineHelp").guiText.text);
		Assert.Equal(("0|1", 3f), (Play.Find("GUI/kills").guiText.text, Time.timeScale));
		Play.NoErrors();
	}
}
