// Stand-in for the Unity engine: Rigidbody2D, Collider2D, BoxCollider2D, Collision2D, Physics2D (motion and overlap messages, no collision response).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1f;
		public float mass = 1f;
		public bool isKinematic;
		Vector2 force, impulse;
		float torque;

		public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) { if (mode == ForceMode2D.Force) force += f; else impulse += f; }
		public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force) { torque += mode == ForceMode2D.Force ? t : t / Time.fixedDeltaTime; }

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity += Physics2D.gravity * gravityScale * dt + force / mass * dt + impulse / mass;
				// inertia of a unit box: mass / 6
				angularVelocity += torque * 6f / mass * dt * Mathf.Rad2Deg;
			}
			force = impulse = Vector2.zero;
			torque = 0;
			transform.position += (Vector3)(velocity * dt);
			if (angularVelocity != 0) transform.Rotate(new Vector3(0, 0, angularVelocity * dt));
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Rigidbody2D attachedRigidbody
		{
			get { for (var t = transform; t != null; t = t.parent) { var rb = t.gameObject.GetComponent<Rigidbody2D>(); if (rb != null) return rb; } return null; }
		}
		internal virtual bool Box(out Vector2 min, out Vector2 max) { min = max = Vector2.zero; return false; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;
		/// <summary>
		/// The box is axis-aligned, built from position, offset and lossyScale only, so the
		/// object's rotation is ignored, unlike Unity, where a BoxCollider2D turns with its
		/// Transform.
		/// </summary>
		internal override bool Box(out Vector2 min, out Vector2 max)
		{
			Vector3 s = transform.lossyScale;
			Vector2 c = (Vector2)transform.position + offset;
			Vector2 h = new Vector2(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y)) / 2;
			min = c - h; max = c + h;
			return true;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider, otherCollider;
		public Rigidbody2D rigidbody;
		public Transform transform { get { return gameObject.transform; } }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void IgnoreLayerCollision(int a, int b, bool ignore = true)
		{
			var k = (Math.Min(a, b), Math.Max(a, b));
			if (ignore) ignored.Add(k); else ignored.Remove(k);
		}
		public static bool GetIgnoreLayerCollision(int a, int b) { return ignored.Contains((Math.Min(a, b), Math.Max(a, b))); }

		internal static void Reset() { ignored.Clear(); touching.Clear(); gravity = new Vector2(0, -9.81f); }

		internal static void Step(float dt)
		{
			foreach (var go in Host.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var rb in go.GetComponents<Rigidbody2D>()) rb.Step(dt);

			var cols = new List<(Collider2D c, Rigidbody2D rb, Vector2 min, Vector2 max)>();
			foreach (var go in Host.objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components.OfType<Collider2D>())
						if (c.enabled && c.Box(out var mn, out var mx)) cols.Add((c, c.attachedRigidbody, mn, mx));

			var now = new HashSet<(Collider2D, Collider2D)>();
			var entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					var a = cols[i]; var b = cols[j];
					if (a.rb == null && b.rb == null) continue;
					if (a.rb == b.rb) continue;
					if (GetIgnoreLayerCollision(a.c.gameObject.layer, b.c.gameObject.layer)) continue;
					if (a.min.x >= b.max.x || b.min.x >= a.max.x || a.min.y >= b.max.y || b.min.y >= a.max.y) continue;
					var k = (a.c, b.c);
					now.Add(k);
					if (!touching.Contains(k)) entered.Add(k);
				}
			touching = now;

			// Only enter messages are sent in this stub; nothing ever sends OnCollisionStay2D,
			// OnCollisionExit2D, OnTriggerStay2D or OnTriggerExit2D, unlike Unity, which sends all
			// of them.
			foreach (var (a, b) in entered)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Deliver(a, "OnTriggerEnter2D", b);
					Deliver(b, "OnTriggerEnter2D", a);
				}
				else
				{
					Deliver(a, "OnCollisionEnter2D", Hit(a, b));
					Deliver(b, "OnCollisionEnter2D", Hit(b, a));
				}
			}
		}

		static Collision2D Hit(Collider2D self, Collider2D other)
		{
			var rb = other.attachedRigidbody;
			return new Collision2D { collider = other, otherCollider = self, rigidbody = rb, gameObject = other.gameObject };
		}

		static void Deliver(Collider2D self, string message, object arg)
		{
			var go = self.gameObject;
			if (!go.activeInHierarchy) return;
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.live) Host.Call(mb, message, arg);
		}
	}
}
