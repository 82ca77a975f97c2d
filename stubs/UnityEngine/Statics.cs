// Stand-in for the engine's (Unity's) static services: time, input, screen, application,
// preferences, resources, render and audio settings, and the coroutine wait instructions. Only
// the members the scripts and the host use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The physics step, 0.02 s; every frame lasts one step of game time, scaled by timeScale.</summary>
		public const float fixedDeltaTime = 0.02f;

		public static float timeScale = 1;

		public static float deltaTime => fixedDeltaTime * timeScale;

		public static float time => (float)EngineHost.time;
	}

	/// <summary>Buttons, keys and axes as the host sets them; Down and Up hold for one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>The characters typed in the current frame; empty otherwise.</summary>
		public static string inputString { get; internal set; } = "";

		public static bool GetButton(string name) => held.Contains(name);
		public static bool GetButtonUp(string name) => up.Contains(name);
		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0;
	}

	public static class Screen
	{
		public static int width = 1024;

		public static int height = 768;

		public static bool showCursor = true;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static bool quitRequested { get; internal set; }

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(string name) => EngineHost.pendingLevel = name;

		public static void Quit()
		{
			quitRequested = true;
			EngineHost.Log("Quit");
		}

		public static void OpenURL(string url) => EngineHost.Log($"OpenURL {url}");
	}

	/// <summary>Kept in memory; a missing key reads as 0 or "".</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	/// <summary>Reads the Resources folder that ships beside the program: images by name, without extension.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		public static Object Load(string path, Type type)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!typeof(Texture).IsAssignableFrom(type) || !File.Exists(file))
			{
				return null;
			}
			if (!loaded.TryGetValue(path, out Texture2D texture))
			{
				byte[] png = File.ReadAllBytes(file);
				// The PNG header holds the width and height, big-endian, at bytes 16 and 20.
				int width = png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19];
				int height = png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23];
				loaded[path] = texture = new Texture2D(width, height) { name = path };
			}
			return texture;
		}
	}

	public static class RenderSettings
	{
		public static bool fog = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A running coroutine; yielding it waits until it ends.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;

		internal readonly System.Collections.IEnumerator routine;

		internal Func<bool> ready = () => true;

		internal long lastFrame = -1;

		internal bool done;

		internal Coroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
