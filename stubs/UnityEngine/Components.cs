// Stand-in for the engine's (Unity's) built-in components and assets: physics bodies, GUI
// elements, cameras, audio, renderers and textures, only the members the scripts and the host
// use. Nothing is drawn or heard; the state is kept so that it can be shown.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public bool useGravity = true;

		public bool freezeRotation;
	}

	/// <summary>An axis-aligned box around the object's position, scaled with it.</summary>
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;

		internal Vector3 worldCenter => transform.position;

		internal Vector3 halfExtents
		{
			get
			{
				Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2;
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
			}
		}
	}

	public class GUIElement : Behaviour
	{
	}

	public class GUIText : GUIElement
	{
		public string text = "";

		public Font font;

		public Material material = new Material();
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;

		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);

		public float aspect => Screen.width * rect.width / (Screen.height * rect.height);

		/// <summary>The first enabled camera named "Main Camera", else the first enabled one.</summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject go in EngineHost.LiveObjects())
				{
					Camera c = go.camera;
					if (c && c.enabled)
					{
						if (go.name == "Main Camera")
						{
							return c;
						}
						first = first ?? c;
					}
				}
				return first;
			}
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float volume = 1;

		public bool ignoreListenerVolume;

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = clip != null;

		public void Stop() => isPlaying = false;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => EngineHost.Log($"PlayClipAtPoint {clip?.name} at {position}");
	}

	public class Material : Object
	{
		public Color color = Color.white;

		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material own;

		public Material sharedMaterial = new Material();

		/// <summary>The renderer's own copy of its material, made on first use.</summary>
		public Material material => own ?? (own = new Material { name = sharedMaterial.name, color = sharedMaterial.color, mainTexture = sharedMaterial.mainTexture });

		internal override Component Clone()
		{
			var copy = (Renderer)base.Clone();
			copy.own = null;
			copy.sharedMaterial = own ?? sharedMaterial;
			return copy;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public int width { get; protected set; }

		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		readonly Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>The frame of an animated (film-strip) texture that is shown: the HUD counters pick one.</summary>
		public int frame { get; set; }

		public void SetPixel(int x, int y, Color color) => pixels[y * width + x] = color;

		public void Apply()
		{
		}
	}
}
