using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example host does (its scenes, "GameStart", a first frame) on a fresh
/// engine, with the game's static state back at its starting values.
/// </summary>
static class Play
{
	// The game's static state as it was before any test ran.
	static readonly (System.Reflection.FieldInfo field, object value)[] initial = new[] { typeof(GameManager), typeof(GameState), typeof(AudioPlayerSetup), typeof(FadeOutAudio), typeof(Bombardier) }
		.SelectMany(type => type.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
		.Select(field => (field, field.GetValue(null))).ToArray();

	public static void Start()
	{
		EngineHost.Reset();
		EngineHost.output = null;
		UnityEngine.Random.seed = 7;
		foreach ((System.Reflection.FieldInfo field, object value) in initial)
		{
			field.SetValue(null, value);
		}
		Scenes.Register();
		EngineHost.LoadLevel("GameStart");
		EngineHost.Frame();
	}

	/// <summary>A game started from the menu, in the demo's level.</summary>
	public static void Level(int enemies = 3)
	{
		Start();
		GameManager.sel_enemies = enemies;
		Click("StartButton");
		Frames(2);
	}

	public static GameObject Find(string path) => GameObject.Find(path) ?? throw new Xunit.Sdk.XunitException("no object at " + path);

	public static void Frames(int count) => EngineHost.Frames(count);

	public static void Seconds(float seconds) => EngineHost.Frames((int)System.Math.Ceiling(seconds / Time.deltaTime));

	public static void Click(string path) => EngineHost.Click(Find(path));

	public static void Hold(string button, int frames)
	{
		EngineHost.Press(button);
		Frames(frames);
		EngineHost.Release(button);
	}

	public static T Script<T>(string path) where T : Component => (T)Find(path).GetComponent(typeof(T));

	/// <summary>A shell from the given prefab, dropped onto a point from just above it.</summary>
	public static GameObject Drop(Rigidbody shell, Vector3 point)
	{
		var dropped = (Rigidbody)Object.Instantiate(shell, point + new Vector3(0, 3, 0), Quaternion.identity);
		dropped.velocity = new Vector3(0, -20, 0);
		return dropped.gameObject;
	}

	public static Rigidbody PlayerShell => Script<FireProjectile>("Player/playerTurret/playerBarrel/shootFrom").projectile;

	public static Rigidbody CpuShell => Script<CPUFireProjectile>("cpuTurret1/turret/barrel").projectile;

	public static int Armour(string turret) => Script<CPUTowerGameLogic>(turret).ReturnDamageAmount();

	public static int Frame(string path) => ((Texture2D)Find(path).guiTexture.texture).frame;

	public static void NoErrors() => Assert.DoesNotContain(EngineHost.log, line => line.StartsWith("Error"));

	public static bool Logged(string line) => EngineHost.log.Contains(line);
}
