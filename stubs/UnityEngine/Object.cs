// Stand-in for the engine's (Unity's) object model: objects, game objects, components, scripts
// and transforms, only the members the scripts and the host use. Not a rebuild of the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>A destroyed object equals null and tests false, as in the engine.</summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => (a ? (object)a : null) == (b ? (object)b : null);

		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj)
			{
				EngineHost.destroyQueue.Add(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go)
			{
				go.transform.root.gameObject.kept = true;
			}
		}

		public static Object[] FindObjectsOfType(Type type) => EngineHost.LiveObjects().SelectMany(go => go.GetComponents(type)).ToArray();

		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneInto(null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in map.Where(p => p.Value is MonoBehaviour).ToList())
			{
				((MonoBehaviour)pair.Value).CopyFieldsFrom((MonoBehaviour)pair.Key, map);
			}
			EngineHost.Awaken(copy);
			return map[original];
		}

		public static Object Instantiate(Object original)
		{
			Transform t = (original as GameObject ?? ((Component)original).gameObject).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool kept;

		internal bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			EngineHost.objects.Add(this);
		}

		/// <summary>An object kept aside to be cloned: it takes no part in the frames.</summary>
		public static GameObject Prefab(string name) => new GameObject(name) { prefab = true };

		internal bool live => this && !transform.root.gameObject.prefab;

		public GameObject gameObject => this;
		public Transform transform => (Transform)components[0];
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIElement guiElement => GetComponent<GUIElement>();
		public Camera camera => GetComponent<Camera>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && c);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponents(Type type) => components.Where(c => type.IsInstanceOfType(c) && c).ToArray();

		public Component[] GetComponentsInChildren(Type type) => transform.SelfAndDescendants().SelectMany(t => t.gameObject.GetComponents(type)).ToArray();

		/// <summary>A new script wakes at once, unless its object is a prefab or a scene is being built.</summary>
		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour && !EngineHost.building && live)
			{
				EngineHost.Awaken(this);
			}
			return component;
		}

		public Component AddComponent(string className) => AddComponent(typeof(GameObject).Assembly.GetTypes().First(t => t.Name == className && typeof(Component).IsAssignableFrom(t)));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>By name, by path through children ("GUI/velocity"), or at the root only ("/feedbackText").</summary>
		public static GameObject Find(string path)
		{
			if (path == null)
			{
				return null;
			}
			string[] parts = path.TrimStart('/').Split('/');
			return EngineHost.LiveObjects().FirstOrDefault(go => go.MatchesPath(parts, path.StartsWith("/")));
		}

		bool MatchesPath(string[] parts, bool fromRoot)
		{
			Transform t = transform;
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
			{
				if (t == null || t.name != parts[i])
				{
					return false;
				}
			}
			return !fromRoot || t == null;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		public void SendMessage(string methodName, object value)
		{
			if (!Deliver(methodName, value))
			{
				EngineHost.Log($"Error: SendMessage {methodName} has no receiver on {name}!");
			}
		}

		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null);

		public void BroadcastMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Transform t in transform.SelfAndDescendants().ToList())
			{
				received |= t.gameObject.Deliver(methodName, value);
			}
			if (!received)
			{
				EngineHost.Log($"Error: BroadcastMessage {methodName} has no receiver on {name}!");
			}
		}

		/// <summary>Calls each script's method of that name; one that hands back a generator runs as a coroutine.</summary>
		internal bool Deliver(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				if (script && EngineHost.Message(script, methodName, value))
				{
					received = true;
				}
			}
			return received;
		}

		internal GameObject CloneInto(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name);
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.CopyPose(transform);
			foreach (Component c in components.Skip(1))
			{
				Component clone = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType()) : c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children.ToList())
			{
				child.gameObject.CloneInto(copy.transform, map);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public GUIText guiText => gameObject.guiText;
		public GUITexture guiTexture => gameObject.guiTexture;
		public GUIElement guiElement => gameObject.guiElement;
		public Camera camera => gameObject.camera;
		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Component[] GetComponentsInChildren(Type type) => gameObject.GetComponentsInChildren(type);

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);

		public void SendMessage(string methodName, object value) => gameObject.SendMessage(methodName, value);

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		/// <summary>
		/// Convert.ToString turns a null message into an empty line here, where Unity's print logs
		/// "Null".
		/// </summary>
		public static void print(object message) => EngineHost.Log(Convert.ToString(message));

		public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		public Coroutine StartCoroutine(string methodName)
		{
			object result = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null).Invoke(this, null);
			return StartCoroutine(result as IEnumerator ?? ((IEnumerable)result).GetEnumerator());
		}

		public void Invoke(string methodName, float time) => EngineHost.invokes.Add((this, methodName, EngineHost.time + time));

		/// <summary>The public fields, as the engine copies a script; references into the cloned tree point at the clones.</summary>
		internal void CopyFieldsFrom(MonoBehaviour source, Dictionary<Object, Object> map)
		{
			// Fields that are not public keep the values their initializers gave, even ones that
			// Unity would copy because they are marked for serialization. A public array or list
			// is handed over as the same instance, so the clone and the source share it, where
			// Unity's serialized copy gives the clone its own.
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = field.GetValue(source);
				field.SetValue(this, value is Object o && map.TryGetValue(o, out Object clone) ? clone : value);
			}
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 position = this.position;
				Quaternion rotation = this.rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				// World position and rotation are kept, but localScale is left unchanged, so the
				// world scale becomes the new parent's lossyScale times the old localScale.
				// Unity's parent setter also changes localScale to keep the world scale.
				this.position = position;
				this.rotation = rotation;
			}
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition) + parentTransform.position;
			set
			{
				if (parentTransform == null)
				{
					localPosition = value;
					return;
				}
				Vector3 local = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				Vector3 scale = parentTransform.lossyScale;
				localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public void Rotate(Vector3 eulerAngles) => localRotation = localRotation * Quaternion.Euler(eulerAngles);

		/// <summary>A child by name or by a path through children.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t?.children.FirstOrDefault(c => c.name == part && c);
			}
			return t;
		}

		internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.SelectMany(c => c.SelfAndDescendants()));

		internal void CopyPose(Transform other)
		{
			localPosition = other.localPosition;
			localRotation = other.localRotation;
			localScale = other.localScale;
		}
	}
}
