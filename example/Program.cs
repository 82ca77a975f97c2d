// The example host: it plays the engine's part for the game's scripts on the engine stand-in.
// It registers the scenes, starts the score-server stand-in (unless WWW_BASE_URL is given),
// loads "GameStart" and then reads typed commands, one a line, from standard input:
//   frames [N]          run N frames (0.02 s of game time each; 1 when N is left out)
//   hold NAME           hold a button or key down (Fire, VelocityUp, Heading, escape, return, ...)
//   release NAME        let it go
//   axis NAME VALUE     set an axis (Heading: -1 to 1)
//   click PATH          press and release the mouse on an object (OnMouseDown, OnMouseUp)
//   enter PATH / leave  move the mouse onto an object, or off the one it is on
//   type TEXT           type TEXT in the next frame (\b stands for a backspace)
//   show [PATH]         each object's path with its text, texture and frame, enabled state and armour
//   quit                stop
// Lines starting with # are comments.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		using ScoreServer.Server server = string.IsNullOrEmpty(WWW.baseUrl) ? ScoreServer.Server.Start() : null;
		if (server != null)
		{
			WWW.baseUrl = server.BaseUrl;
			Console.WriteLine($"score server stand-in at {server.BaseUrl}");
		}
		Scenes.Register();
		EngineHost.LoadLevel("GameStart");
		// The first frame runs the scripts' Start, as the engine does before anything can be clicked.
		EngineHost.Frame();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "" || line.StartsWith("#"))
			{
				continue;
			}
			Console.WriteLine("> " + line);
			string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			string argument = words.Length > 1 ? line.Substring(line.IndexOf(' ') + 1).Trim() : "";
			try
			{
				switch (words[0])
				{
				case "frames": EngineHost.Frames(argument == "" ? 1 : int.Parse(argument)); break;
				case "hold": EngineHost.Press(argument); break;
				case "release": EngineHost.Release(argument); break;
				case "axis": EngineHost.SetAxis(words[1], float.Parse(words[2])); break;
				case "click": EngineHost.Click(Find(argument)); break;
				case "enter": EngineHost.MouseEnter(Find(argument)); break;
				case "leave": EngineHost.MouseLeave(); break;
				case "type": EngineHost.Type(argument.Replace("\\b", "\b")); break;
				case "show": Show(argument); break;
				case "quit": return 0;
				default: Console.WriteLine($"unknown command: {words[0]}"); break;
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine($"cannot do that: {e.Message}");
			}
		}
		return 0;
	}

	static GameObject Find(string path) => GameObject.Find(path) ?? throw new ArgumentException($"no object at {path}");

	static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

	/// <summary>One line an object: what a player could see of it.</summary>
	static void Show(string path)
	{
		Console.WriteLine($"scene {Application.loadedLevelName}, time {Time.time:F2}");
		foreach (GameObject go in EngineHost.LiveObjects().Where(go => path == "" || PathOf(go.transform).StartsWith(path)))
		{
			string line = PathOf(go.transform);
			if (go.guiText)
			{
				line += $" text \"{go.guiText.text.Replace("\n", "\\n")}\"" + (go.guiText.enabled ? "" : " (hidden)");
			}
			if (go.guiTexture)
			{
				Texture texture = go.guiTexture.texture;
				line += $" texture {texture?.name}" + (texture is Texture2D t2 ? $" frame {t2.frame}" : "") + $" alpha {go.guiTexture.color.a:F2}" + (go.guiTexture.enabled ? "" : " (hidden)");
			}
			if (go.camera)
			{
				line += go.camera.enabled ? " camera on" : " camera off";
			}
			if (go.renderer && go.renderer.material.mainTexture)
			{
				line += $" skin {go.renderer.material.mainTexture.name}";
			}
			if (go.audio && go.audio.isPlaying)
			{
				line += $" playing {go.audio.clip.name}";
			}
			if (go.GetComponent(typeof(TurretGameLogic)) is TurretGameLogic player)
			{
				line += $" armour {player.howMuchArmour}";
			}
			if (go.GetComponent(typeof(CPUTowerGameLogic)) is CPUTowerGameLogic tower)
			{
				line += $" armour {tower.ReturnDamageAmount()}";
			}
			if (go.rigidbody)
			{
				line += $" at {go.transform.position}";
			}
			Console.WriteLine(line);
		}
	}
}
