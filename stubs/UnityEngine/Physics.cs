// Part of the plain stand-in for the Unity engine (see README): boxes, bodies, contacts and rays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// An axis-aligned box of a size around its object.
	public class Collider : Component
	{
		/// <summary>
		/// The transform's rotation and scale are not applied to the box, unlike Unity's colliders.
		/// </summary>
		public Vector3 size = Vector3.one;
		internal Vector3 min { get { return transform.position - size / 2; } }
		internal Vector3 max { get { return transform.position + size / 2; } }
	}

	public class Rigidbody : Component
	{
		Vector3 v;
		// As in Unity, a velocity that is not finite is refused with a line naming the object.
		public Vector3 velocity
		{
			get { return v; }
			set { if (float.IsFinite(value.x) && float.IsFinite(value.y) && float.IsFinite(value.z)) v = value; else Debug.Log("Rigidbody.velocity of " + name + " refused: " + value); }
		}
		public bool useGravity = true;
		/// <summary>
		/// Step never reads mass or centerOfMass, so they change nothing in contacts, unlike Unity.
		/// </summary>
		public float mass = 1, drag;
		public Vector3 centerOfMass;
	}

	public struct ContactPoint
	{
		public Vector3 point, normal;
	}

	public class Collision
	{
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		internal const float step = 0.02f;
		static readonly HashSet<KeyValuePair<Collider, Collider>> ignored = new HashSet<KeyValuePair<Collider, Collider>>();
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		internal static void Clear() { ignored.Clear(); touching.Clear(); }

		static KeyValuePair<Collider, Collider> Pair(Collider a, Collider b)
		{
			return a.GetHashCode() < b.GetHashCode() ? new KeyValuePair<Collider, Collider>(a, b) : new KeyValuePair<Collider, Collider>(b, a);
		}

		public static void IgnoreCollision(Collider a, Collider b) { if (a && b) ignored.Add(Pair(a, b)); }

		static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject g in Engine.Objects)
				if (g.inScene && !Engine.Dying(g)) { Collider c = g.collider; if (c) all.Add(c); }
			return all;
		}

		// Moves the bodies, then tells both sides of every contact that has just begun, what was hit first, then what moved into it.
		// A body rests on what has no body.
		internal static void Step()
		{
			List<Collider> colliders = Colliders();
			List<KeyValuePair<Rigidbody, Vector3>> moved = new List<KeyValuePair<Rigidbody, Vector3>>();
			foreach (GameObject g in Engine.Objects.ToArray())
			{
				Rigidbody rb = g.inScene ? g.rigidbody : null;
				if (!rb) continue;
				if (rb.useGravity) rb.velocity = rb.velocity + gravity * step;
				rb.velocity = rb.velocity * Math.Max(0, 1 - rb.drag * step);
				Vector3 from = rb.transform.position;
				rb.transform.position = from + rb.velocity * step;
				moved.Add(new KeyValuePair<Rigidbody, Vector3>(rb, from));
			}
			HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
			List<KeyValuePair<Collision, Collision>> begun = new List<KeyValuePair<Collision, Collision>>();
			foreach (KeyValuePair<Rigidbody, Vector3> m in moved)
			{
				Collider a = m.Key.collider;
				if (!a || !colliders.Contains(a)) continue;
				foreach (Collider b in colliders)
				{
					KeyValuePair<Collider, Collider> key = Pair(a, b);
					if (b.gameObject == a.gameObject || ignored.Contains(key) || now.Contains(key)) continue;
					Vector3 point, normal;
					if (!Touch(a, m.Value, b, out point, out normal)) continue;
					// Hitting something with no body zeroes the whole velocity, with no bounce or
					// slide along the face, and two bodies that meet are not pushed apart; Unity
					// resolves contacts along the normal.
					if (!b.rigidbody) m.Key.velocity = Vector3.zero;
					now.Add(key);
					if (touching.Contains(key)) continue;
					begun.Add(new KeyValuePair<Collision, Collision>(
						new Collision { collider = b, contacts = new[] { new ContactPoint { point = point, normal = normal } } },
						new Collision { collider = a, contacts = new[] { new ContactPoint { point = point, normal = -normal } } }));
				}
			}
			touching = now;
			foreach (KeyValuePair<Collision, Collision> c in begun)
			{
				Tell(c.Key.gameObject, c.Value);
				Tell(c.Value.gameObject, c.Key);
			}
		}

		static void Tell(GameObject g, Collision c)
		{
			// Only OnCollisionEnter is sent; Unity also sends OnCollisionStay and OnCollisionExit,
			// which never arrive here.
			foreach (Component comp in g.components.ToArray())
				if (comp is MonoBehaviour) Engine.Invoke((MonoBehaviour)comp, "OnCollisionEnter", c);
		}

		// Does box a, moved from 'from' to where it is, touch box b? The contact is where it first met b.
		static bool Touch(Collider a, Vector3 from, Collider b, out Vector3 point, out Vector3 normal)
		{
			Vector3 half = a.size / 2, to = a.transform.position;
			Vector3 bmin = b.min - half, bmax = b.max + half;
			normal = Vector3.up;
			point = to;
			if (Inside(from, bmin, bmax))
			{
				if (!Inside(to, bmin, bmax)) return false;
				point = Closest(to, b.min, b.max);
				return true;
			}
			float t;
			Vector3 d = to - from;
			if (!Cast(from, d, bmin, bmax, out t, out normal) || t > 1) return false;
			point = Closest(from + d * t, b.min, b.max);
			return true;
		}

		static bool Inside(Vector3 p, Vector3 min, Vector3 max)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}

		static Vector3 Closest(Vector3 p, Vector3 min, Vector3 max)
		{
			return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z));
		}

		// Slab test of the ray o + d*t (t >= 0) against a box: the entry t and the face normal there.
		static bool Cast(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float t, out Vector3 normal)
		{
			float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			float enter = 0, exit = float.PositiveInfinity;
			int axis = -1; float sign = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dd[i]) < 1e-9f) { if (oo[i] < lo[i] || oo[i] > hi[i]) { t = 0; normal = Vector3.up; return false; } continue; }
				float t1 = (lo[i] - oo[i]) / dd[i], t2 = (hi[i] - oo[i]) / dd[i];
				float s = -Math.Sign(dd[i]);
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; }
				if (t1 > enter) { enter = t1; axis = i; sign = s; }
				exit = Math.Min(exit, t2);
			}
			t = enter;
			normal = axis == 0 ? new Vector3(sign, 0, 0) : axis == 1 ? new Vector3(0, sign, 0) : new Vector3(0, 0, sign);
			return enter <= exit;
		}

		/// <summary>
		/// The mask of -1 also takes in Unity's Ignore Raycast layer, which Unity's own default
		/// mask leaves out.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, Mathf.Infinity, -1); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance) { return Raycast(origin, direction, out hitInfo, distance, -1); }

		// The nearest box along the ray within the distance and the layer mask, passing over the box it starts in.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0 || Inside(origin, c.min, c.max)) continue;
				float t; Vector3 n;
				if (!Cast(origin, d, c.min, c.max, out t, out n) || t > best) continue;
				best = t; found = true;
				hitInfo = new RaycastHit { point = origin + d * t, normal = n, distance = t, collider = c };
			}
			return found;
		}
	}
}
