/*
 * Checks the player's controls and the level's opening displays by holding named inputs for
 * counted frames, then reading transforms, camera rects and the frames of HUD textures. The angles
 * and values asserted follow from those frame counts, so each check also fixes a per-frame rate.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void LevelStartsWithWindDifficultyKillsMusicTimerAndScore()
	{
		// Three enemies by default; the timer's frame counts seconds, so two seconds take it down
		// by 2.
		Play.Level();
		Assert.Equal(("Calm", "beginner", "0|3"), (Play.Find("GUI/wind").guiText.text, Play.Find("GUI/difficulty").guiTexture.texture.name, Play.Find("GUI/kills").guiText.text));
		Assert.True(Play.Find("GameManager/GameAudio").audio.isPlaying);
		Assert.False(Play.Find("GameManager/MenuAudio").audio.isPlaying);
		int start = Play.Frame("timer");
		Play.Seconds(2);
		Assert.Equal(start - 2, Play.Frame("timer"));
		Assert.Equal(3, GameState.howManyTurrets);
		Play.NoErrors();
	}

	[Fact]
	public void TurretTurnsBarrelPitchesAndCameraViewsSwap()
	{
		Play.Level(1);
		// Heading turns one degree a frame: 50 frames reach 50, and ten fast frames add 60, six a
		// frame.
		EngineHost.SetAxis("Heading", 1);
		Play.Hold("Heading", 50);
		Assert.Equal(50, Play.Find("Player/playerTurret").transform.eulerAngles.y, 1);
		EngineHost.Press("FastModifier");
		Play.Hold("Heading", 10);
		EngineHost.Release("FastModifier");
		Assert.Equal(110, Play.Find("Player/playerTurret").transform.eulerAngles.y, 1);
		// The barrel stops at its maxAngle, 15, and at the level's minAngle, -45.
		Play.Hold("PitchUp", 20);
		Play.Hold("PitchDown", 70);
		// Twenty frames up pass the 15-degree stop and seventy down pass the stop at -45, which
		// eulerAngles reports as 315; shootFrom follows the barrel.
		Assert.Equal(315, Play.Find("Player/playerTurret/playerBarrel").transform.eulerAngles.x, 1);
		Assert.Equal(315, Play.Find("Player/playerTurret/playerBarrel/shootFrom").transform.eulerAngles.x, 1);
		// The left command key swaps the viewports, moving the pano camera's rect and shrinking
		// the barrel camera's.
		Play.Hold("left cmd", 1);
		Play.Frames(1);
		Assert.Equal(0.305f, Play.Find("Player/PanoCamera").camera.rect.y);
		Assert.Equal(0.28f, Play.Find("Player/turret/barrel/barrelCamera").camera.rect.height);
		Play.NoErrors();
	}

	[Fact]
	public void MuzzleVelocityChangesAtThreeSpeedsOnTheHud()
	{
		Play.Level(1);
		// Velocity rates, traced: 50 frames up give +10 (0.2 a frame), 50 fast frames down give
		// -30 (0.6), 100 slow frames up give +2 (0.02).
		Assert.Equal(40, Play.Frame("GUI/velocity"));
		Play.Hold("VelocityUp", 50);
		Assert.Equal(50, Play.Frame("GUI/velocity"));
		EngineHost.Press("FastModifier");
		Play.Hold("VelocityDown", 50);
		EngineHost.Release("FastModifier");
		Assert.Equal(20, Play.Frame("GUI/velocity"));
		EngineHost.Press("SlowModifier");
		Play.Hold("VelocityUp", 100);
		Assert.Equal(22, Play.Frame("GUI/velocity"));
		Play.NoErrors();
	}

	[Fact]
	public void ShellFliesAlongTheAimLandsAndReArmsTheGun()
	{
		Play.Level(1);
		// Fire stays pressed, so once the first shell lands and the gun re-arms, a second shell is
		// already out; the first flew at the HUD's 40 along z.
		EngineHost.Press("Fire");
		Play.Frames(3);
		GameObject shell = Play.Find("playerShell(Clone)");
		Assert.Equal(40, shell.rigidbody.velocity.z, 0);
		Assert.True(GameManager.playerProjectileInFlight);
		Play.Seconds(1);
		Assert.False(shell);
		Assert.True(Play.Find("explosionLandSea(Clone)"));
		Assert.True(Play.Find("playerShell(Clone)"));
		Play.NoErrors();
	}

	[Fact]
	public void NudgedAndSelfDestructingShells()
	{
		Play.Level(1);
		GameObject gun = Play.Find("Player/playerTurret/playerBarrel/shootFrom");
		// Swaps the barrel's normal gun for the nudging one, firing the same shell prefab.
		Play.Script<FireProjectile>("Player/playerTurret/playerBarrel/shootFrom").enabled = false;
		var nudge = (FireProjectileNudge)gun.AddComponent(typeof(FireProjectileNudge));
		nudge.projectile = Play.PlayerShell;
		// This gun fires from the object named "barrel", here the camera rig's, lifted clear of the turret.
		GameObject.Find("barrel").transform.position = new Vector3(0, 5, 0);
		Play.Frames(1);
		Play.Hold("Fire", 1);
		Play.Hold("NudgeRight", 1);
		Play.Frames(1);
		Rigidbody shell = Play.Find("playerShell(Clone)").rigidbody;
		Assert.Equal((1f, -40f), (shell.velocity.x, shell.velocity.z));
		// It left 1.6 ahead of the barrel, along its flight.
		Assert.Equal(-1.6f - 2 * 0.8f, shell.transform.position.z, 2);
		nudge.enabled = false;
		// Two seconds let the nudged shell come down before the self-destructing gun is added.
		Play.Seconds(2);
		var destruct = (FireProjectileSelfDestruct)gun.AddComponent(typeof(FireProjectileSelfDestruct));
		// Builds a shell prefab by hand, with the player shell's explosions, for the
		// self-destructing gun; ProjectileDestruct then removes it in flight and the in-flight
		// flag clears.
		GameObject spaceShell = GameObject.Prefab("spaceShell");
		spaceShell.AddComponent(typeof(Rigidbody));
		spaceShell.AddComponent(typeof(Collider));
		var ai = (ProjectileAISpacemen)spaceShell.AddComponent(typeof(ProjectileAISpacemen));
		var playerAI = (ProjectileAI)Play.PlayerShell.GetComponent(typeof(ProjectileAI));
		(ai.explosionEnemyPrefab, ai.explosionLandSeaPrefab) = (playerAI.explosionEnemyPrefab, playerAI.explosionLandSeaPrefab);
		destruct.projectile = spaceShell.rigidbody;
		Play.Frames(1);
		Play.Hold("Fire", 1);
		Assert.Equal(40, Play.Find("spaceShell(Clone)").rigidbody.velocity.y, 0);
		Play.Hold("ProjectileDestruct", 2);
		Assert.False(GameObject.Find("spaceShell(Clone)"));
		Assert.False(GameManager.playerProjectileInFlight);
		Play.NoErrors();
	}
}
