/*
 * Each effect is started one way: an explosion from the player shell's land-and-sea prefab, the
 * smoke of a destroyed turret, or an object carrying ObjDownAndDestroy. Each is then followed
 * frame by frame or second by second as it grows or shrinks, fades, and is destroyed.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void ExplosionGrowsFadesAndGoes()
	{
		Play.Level(1);
		Transform prefab = ((ProjectileAI)Play.PlayerShell.GetComponent(typeof(ProjectileAI))).explosionLandSeaPrefab;
		var explosion = (Transform)Object.Instantiate(prefab, new Vector3(0, 0, 30), Quaternion.identity);
		Assert.False(explosion.Find("debris").particleEmitter.emit);
		// Nineteen frames of 0.02 s is 0.38 s of game time; by then the explosion has grown to
		// scale 3 and is still fully opaque.
		Play.Frames(19);
		Assert.Equal(3, explosion.localScale.x, 1);
		Assert.Equal(1, explosion.renderer.material.color.a);
		Play.Frames(25);
		Assert.True(explosion.renderer.material.color.a < 1);
		Play.Frames(10);
		Assert.False(explosion);
		Play.NoErrors();
	}

	[Fact]
	public void SmokeGrowsThenFadesAndGoes()
	{
		Play.Level(2);
		Play.Find("cpuTurret1").SendMessage("ApplyDamage", 200);
		Play.Frames(1);
		GameObject smoke = Play.Find("smoke(Clone)");
		Assert.Equal(0.02f, smoke.transform.localScale.x, 2);
		Play.Seconds(1);
		Assert.Equal(1, smoke.transform.localScale.x);
		Play.Seconds(3.5f);
		Assert.InRange(smoke.renderer.material.color.a, 0.4f, 0.6f);
		Play.Seconds(0.6f);
		Assert.False(smoke);
	}

	[Fact]
	public void SinkingObjectShrinksDownAndGoes()
	{
		Play.Start();
		GameObject crater = null;
		EngineHost.Build(() => (crater = new GameObject("crater")).AddComponent(typeof(ObjDownAndDestroy)));
		// After 1.5 s the object has sunk and shrunk by half; 0.6 s more and it is destroyed.
		Play.Seconds(1.5f);
		Assert.Equal(0.5f, crater.transform.localScale.x, 1);
		Assert.Equal(-0.5f, crater.transform.position.y, 1);
		Play.Seconds(0.6f);
		Assert.False(crater);
	}
}
