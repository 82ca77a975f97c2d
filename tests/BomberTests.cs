/*
 * Plays level 2 until the bomber's mission is under way. One test shoots the bomber down for the
 * bonus. The other lets it bomb a turret placed ahead and leave, after which a new bomber appears
 * back at the start point about 5 s later.
 */
using UnityEngine;
using Xunit;

public class BomberTests
{
	static GameObject MissionUnderWay()
	{
		Play.Level(2);
		Play.Seconds(15.1f);
		GameObject bomber = Play.Find("bomber(Clone)");
		Assert.Equal(15, bomber.transform.position.y);
		Assert.InRange(bomber.transform.position.x, -60, -58);
		return bomber;
	}

	[Fact]
	public void BomberFliesItsMissionAndBombsATurretBelowIt()
	{
		GameObject bomber = MissionUnderWay();
		Assert.Equal("bonusAnnounce", Play.Find("GameLogic").audio.clip.name);
		// Puts the turret 8 units ahead of the bomber along x, at ground height; within 3 s the
		// bombing takes its armour down to 66.
		Vector3 ahead = bomber.transform.position + new Vector3(8, 0, 0);
		Play.Find("cpuTurret2").transform.position = new Vector3(ahead.x, 0.5f, ahead.z);
		Play.Seconds(3);
		Assert.Equal(66, Play.Armour("cpuTurret2"));
		Assert.InRange(bomber.transform.position.x, -36, -34);
		Play.Seconds(12);
		Assert.False(bomber);
		Play.Seconds(5.1f);
		Vector3 start = Play.Find("bomber(Clone)").transform.position;
		Assert.Equal((-60f, 15f), (start.x, start.y));
		Play.NoErrors();
	}

	[Fact]
	public void ShellThatHitsTheBomberGivesTheBonusAndEndsTheMission()
	{
		GameObject bomber = MissionUnderWay();
		float time = (float)GameManager.timeLeft;
		Play.Drop(Play.PlayerShell, bomber.transform.position + new Vector3(0.5f, 0, 0));
		Play.Frames(10);
		Assert.Equal((2000, "wellDone"), (GameManager.gameScore, Play.Find("GameLogic").audio.clip.name));
		// Ten frames of 0.02 s use 0.2 s of the clock, and the hit adds 40 s, so the clock ends at
		// the start value plus 40, less 0.2.
		Assert.Equal(time + 40 - 0.2f, (float)GameManager.timeLeft, 1);
		Assert.False(bomber);
		Assert.True(Play.Find("explosionEnemy(Clone)"));
		Play.Seconds(5.1f);
		Assert.True(Play.Find("bomber(Clone)"));
		Play.NoErrors();
	}
}
