// Stand-in for the engine's (Unity's) physics: rigidbodies under gravity, axis-aligned box
// colliders swept along each step's move, collision messages, ray and sphere queries. Only what
// the scripts use; not a physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct ContactPoint
	{
		public Vector3 point;

		public Vector3 normal;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }

		public ContactPoint[] contacts { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider;

		public Transform transform => collider.transform;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b)
		{
			ignored.Add((a, b));
			ignored.Add((b, a));
		}

		static IEnumerable<Collider> Colliders() => EngineHost.LiveObjects().Select(go => go.collider).Where(c => c);

		/// <summary>Each body falls and moves; the first box its swept box meets stops it, and a new contact is reported to both.</summary>
		internal static void Step(float dt)
		{
			var now = new HashSet<(Collider, Collider)>();
			var events = new List<(GameObject, Collision)>();
			List<Collider> colliders = Colliders().ToList();
			foreach (Rigidbody body in EngineHost.LiveObjects().Select(go => go.rigidbody).Where(b => b).ToList())
			{
				if (body.useGravity)
				{
					body.velocity += gravity * dt;
				}
				Vector3 move = body.velocity * dt;
				Collider own = body.collider;
				if (!own)
				{
					body.transform.position += move;
					continue;
				}
				Vector3 start = own.worldCenter, half = own.halfExtents;
				Collider hit = null;
				float first = float.MaxValue;
				Vector3 normal = Vector3.up;
				foreach (Collider other in colliders)
				{
					if (other.gameObject != own.gameObject && !ignored.Contains((own, other))
						&& Sweep(start, move, other.worldCenter, other.halfExtents + half, out float t, out Vector3 n) && t < first)
					{
						(hit, first, normal) = (other, t, n);
					}
				}
				if (hit == null)
				{
					body.transform.position += move;
					continue;
				}
				body.transform.position += move * first;
				body.velocity = Vector3.zero;
				// A pair is one contact, whichever of the two met the other: reported once, to both.
				bool reported = now.Contains((hit, own));
				now.Add((own, hit));
				now.Add((hit, own));
				if (!reported && !touching.Contains((own, hit)))
				{
					Vector3 point = Closest(hit.worldCenter, hit.halfExtents, start + move * first);
					events.Add((body.gameObject, new Collision { collider = hit, contacts = new[] { new ContactPoint { point = point, normal = normal } } }));
					events.Add((hit.gameObject, new Collision { collider = own, contacts = new[] { new ContactPoint { point = point, normal = -normal } } }));
				}
			}
			touching = now;
			foreach ((GameObject go, Collision collision) in events)
			{
				if (go.live)
				{
					go.Deliver("OnCollisionEnter", collision);
				}
			}
		}

		/// <summary>Where along start + move (0 to 1) a point enters the box, and the face it enters by.</summary>
		static bool Sweep(Vector3 start, Vector3 move, Vector3 center, Vector3 half, out float t, out Vector3 normal)
		{
			float near = float.MinValue, far = float.MaxValue;
			normal = Vector3.up;
			for (int axis = 0; axis < 3; axis++)
			{
				float s = Get(start, axis), m = Get(move, axis), lo = Get(center, axis) - Get(half, axis), hi = Get(center, axis) + Get(half, axis);
				if (Math.Abs(m) < 1e-7f)
				{
					if (s < lo || s > hi)
					{
						t = 0;
						return false;
					}
					continue;
				}
				float t1 = (lo - s) / m, t2 = (hi - s) / m;
				if (Math.Min(t1, t2) > near)
				{
					near = Math.Min(t1, t2);
					normal = Vector3.zero;
					Set(ref normal, axis, m > 0 ? -1 : 1);
				}
				far = Math.Min(far, Math.Max(t1, t2));
			}
			t = Math.Max(near, 0);
			return near <= far && far >= 0 && near <= 1;
		}

		static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;

		static void Set(ref Vector3 v, int axis, float value)
		{
			if (axis == 0) v.x = value; else if (axis == 1) v.y = value; else v.z = value;
		}

		static Vector3 Closest(Vector3 center, Vector3 half, Vector3 p) => new Vector3(
			Math.Clamp(p.x, center.x - half.x, center.x + half.x),
			Math.Clamp(p.y, center.y - half.y, center.y + half.y),
			Math.Clamp(p.z, center.z - half.z, center.z + half.z));

		/// <summary>The nearest box the ray enters within distance; a box the ray starts inside is passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default;
			Vector3 move = direction.normalized * distance;
			float best = float.MaxValue;
			foreach (Collider c in Colliders())
			{
				Vector3 p = origin, lo = c.worldCenter - c.halfExtents, hi = c.worldCenter + c.halfExtents;
				bool inside = p.x >= lo.x && p.x <= hi.x && p.y >= lo.y && p.y <= hi.y && p.z >= lo.z && p.z <= hi.z;
				if (!inside && Sweep(origin, move, c.worldCenter, c.halfExtents, out float t, out _) && t < best)
				{
					best = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			Colliders().Where(c => Vector3.Distance(Closest(c.worldCenter, c.halfExtents, position), position) <= radius).ToArray();
	}
}
