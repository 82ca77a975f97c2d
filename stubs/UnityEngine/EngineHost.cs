// Stand-in for the engine's (Unity's) player loop, driven by a host (the example host or a test):
// scenes that the host registers by name, script messages, coroutines, delayed calls, frames,
// the mouse and input. Not a rebuild of the engine: what the scripts rely on, and no more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Boo.Lang;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Builders of the scenes, by the names that Application.LoadLevel is given.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		/// <summary>Every line the engine prints: level loads, OpenURL, Quit, print() and errors.</summary>
		public static readonly List<string> log = new List<string>();

		public static Action<string> output = Console.WriteLine;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Object> destroyQueue = new List<Object>();

		internal static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();

		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		internal static bool building;

		internal static string pendingLevel;

		internal static double time;

		static double fixedTime;

		static long frame;

		static GameObject hovered;

		public static void Log(string line)
		{
			log.Add(line);
			output?.Invoke(line);
		}

		/// <summary>The objects of the running scenes (prefabs left out), in the order they were made.</summary>
		public static List<GameObject> LiveObjects() => objects.Where(go => go.live).ToList();

		/// <summary>Runs a builder; its scripts wake (Awake, then Main) when it is done, so their fields are set by then.</summary>
		public static void Build(Action builder)
		{
			building = true;
			try
			{
				builder();
			}
			finally
			{
				building = false;
			}
			Awaken(null);
		}

		/// <summary>Loads a level at once: what was not kept goes, and the registered builder makes the new scene.</summary>
		public static void LoadLevel(string name)
		{
			Log($"LoadLevel {name}");
			foreach (GameObject go in objects.Where(go => go.transform.parent == null && !go.kept).ToList())
			{
				Kill(go);
			}
			hovered = null;
			Application.loadedLevelName = name;
			if (scenes.TryGetValue(name, out Action builder))
			{
				Build(builder);
			}
			else
			{
				Log($"Error: Level '{name}' couldn't be loaded");
			}
		}

		/// <summary>One frame: Start for new scripts, fixed steps with physics, Update, coroutines, delayed calls, cameras, then the frame's end.</summary>
		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			if (hovered && hovered.live)
			{
				hovered.Deliver("OnMouseOver", null);
			}
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts.Where(s => s.awake && !s.started && s.enabled))
			{
				script.started = true;
				Message(script, "Start", null);
			}
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime - 1e-6; fixedTime -= Time.fixedDeltaTime)
			{
				foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled))
				{
					Message(script, "FixedUpdate", null);
				}
				Physics.Step(Time.fixedDeltaTime);
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.started && s.enabled))
			{
				Message(script, "Update", null);
			}
			foreach (Coroutine routine in coroutines.ToList())
			{
				if (!routine.done && routine.lastFrame < frame && routine.ready())
				{
					Step(routine);
				}
			}
			coroutines.RemoveAll(c => c.done);
			foreach (var call in invokes.Where(i => i.at <= time + 1e-4).ToList())
			{
				invokes.Remove(call);
				if (call.owner)
				{
					Message(call.owner, call.method, null);
				}
			}
			foreach (GameObject go in LiveObjects().Where(go => go.camera && go.camera.enabled))
			{
				go.Deliver("OnPreRender", null);
				go.Deliver("OnPostRender", null);
			}
			EndOfFrame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !Application.quitRequested; i++)
			{
				Frame();
			}
		}

		static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				List<Object> doomed = destroyQueue.ToList();
				destroyQueue.Clear();
				doomed.ForEach(Kill);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
			Input.down.Clear();
			Input.up.Clear();
			Input.inputString = "";
		}

		static void Kill(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.SelfAndDescendants().ToList())
				{
					t.gameObject.destroyed = true;
					t.gameObject.components.ForEach(c => c.destroyed = true);
					objects.Remove(t.gameObject);
				}
				go.transform.parent?.children.Remove(go.transform);
			}
			else if (obj is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static List<MonoBehaviour> Scripts() => LiveObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();

		/// <summary>Wakes the scripts not yet awake under root (every live object when null): all their Awakes, then all their Mains.</summary>
		internal static void Awaken(GameObject root)
		{
			IEnumerable<GameObject> tree = root == null ? LiveObjects() : root.transform.SelfAndDescendants().Select(t => t.gameObject);
			List<MonoBehaviour> waking = tree.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(s => !s.awake).ToList();
			waking.ForEach(s => s.awake = true);
			waking.ForEach(s => Message(s, "Awake", null));
			waking.ForEach(s => Message(s, "Main", null));
		}

		/// <summary>Calls a script's method by name with no parameter or one; false when it has none.</summary>
		internal static bool Message(MonoBehaviour script, string name, object value)
		{
			var key = (script.GetType(), name, value != null);
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				var candidates = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length == (value != null ? 1 : 0) ? 0 : 1);
				methods[key] = method = candidates.FirstOrDefault();
			}
			if (method == null)
			{
				return false;
			}
			try
			{
				object[] args = method.GetParameters().Length == 0 ? null : Boo.Lang.Runtime.RuntimeServices.Coerce(method, new[] { value });
				object result = method.Invoke(script, args);
				if (result is AbstractGenerator || result is IEnumerator)
				{
					StartCoroutine(script, result as IEnumerator ?? ((IEnumerable)result).GetEnumerator());
				}
			}
			catch (TargetInvocationException e)
			{
				Log($"Error: {script.GetType().Name}.{name}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
			}
			return true;
		}

		/// <summary>Runs the routine up to its first yield at once; then it goes on each frame its wait is over.</summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine(owner, routine);
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine routine)
		{
			routine.lastFrame = frame;
			try
			{
				if (!routine.owner || !routine.routine.MoveNext())
				{
					routine.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Log($"Error: coroutine of {routine.owner.GetType().Name}: {e.GetType().Name}: {e.Message}");
				routine.done = true;
				return;
			}
			switch (routine.routine.Current)
			{
			case WaitForSeconds wait:
				double until = time + wait.seconds;
				routine.ready = () => time >= until - 1e-4;
				break;
			case Coroutine inner:
				routine.ready = () => inner.done;
				break;
			case IEnumerator nested:
				Coroutine started = StartCoroutine(routine.owner, nested);
				routine.ready = () => started.done;
				break;
			default:
				routine.ready = () => true;
				break;
			}
		}

		public static void Click(GameObject go)
		{
			go.Deliver("OnMouseDown", null);
			go.Deliver("OnMouseUp", null);
		}

		public static void MouseEnter(GameObject go)
		{
			MouseLeave();
			hovered = go;
			go.Deliver("OnMouseEnter", null);
			go.Deliver("OnMouseOver", null);
		}

		public static void MouseLeave()
		{
			if (hovered && hovered.live)
			{
				hovered.Deliver("OnMouseExit", null);
			}
			hovered = null;
		}

		public static void Press(string button)
		{
			Input.held.Add(button);
			Input.down.Add(button);
		}

		public static void Release(string button)
		{
			if (Input.held.Remove(button))
			{
				Input.up.Add(button);
			}
		}

		public static void SetAxis(string axis, float value) => Input.axes[axis] = value;

		/// <summary>The characters typed in the next frame.</summary>
		public static void Type(string text) => Input.inputString = text;

		/// <summary>An empty engine: no objects, scenes, input, preferences or log; time back at 0.</summary>
		public static void Reset()
		{
			objects.ToList().ForEach(Kill);
			destroyQueue.Clear();
			invokes.Clear();
			coroutines.Clear();
			scenes.Clear();
			log.Clear();
			Input.held.Clear();
			Input.down.Clear();
			Input.up.Clear();
			Input.axes.Clear();
			Input.inputString = "";
			PlayerPrefs.DeleteAll();
			pendingLevel = null;
			hovered = null;
			time = fixedTime = 0;
			frame = 0;
			Time.timeScale = 1;
			Application.quitRequested = false;
		}
	}
}
