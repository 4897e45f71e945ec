// Stand-in for the Unity engine: plain 2D physics. Bodies move by their velocity on each fixed
// step; overlapping boxes (no rotation) raise the collision and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public struct Bounds {
		public Vector3 center;
		public Vector3 size;
		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
		public bool Intersects (Bounds b) {
			return min.x <= b.max.x && max.x >= b.min.x && min.y <= b.max.y && max.y >= b.min.y;
		}
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
		public virtual Bounds bounds { get { return new Bounds (transform.position, Vector3.zero); } }

		/// <summary>The body this collider moves with: its own object's or the nearest parent's.</summary>
		internal Rigidbody2D attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					Rigidbody2D body = t.gameObject.GetComponent<Rigidbody2D> ();
					if (body != null) return body;
				}
				return null;
			}
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
		public Vector2 offset;

		public override Bounds bounds {
			get {
				Vector3 scale = transform.lossyScale;
				Vector3 center = transform.position + new Vector3 (offset.x * scale.x, offset.y * scale.y);
				return new Bounds (center, new Vector3 (Math.Abs (size.x * scale.x), Math.Abs (size.y * scale.y)));
			}
		}
	}

	public class Collision2D {
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics2D {
		internal static HashSet<Tuple<Collider2D, Collider2D>> contacts = new HashSet<Tuple<Collider2D, Collider2D>> ();

		internal static void Step (float dt) {
			foreach (Rigidbody2D body in Runtime.LiveObjects ().Where (o => o.activeInHierarchy)
				.Select (o => o.GetComponent<Rigidbody2D> ()).Where (b => b != null).ToList ())
				body.transform.position = body.transform.position + (Vector3)(body.velocity * dt);

			List<Collider2D> colliders = Runtime.LiveObjects ().Where (o => o.activeInHierarchy)
				.SelectMany (o => o.components.OfType<Collider2D> ()).Where (c => c.enabled).ToList ();
			var now = new HashSet<Tuple<Collider2D, Collider2D>> ();
			var messages = new List<Action> ();
			for (int i = 0; i < colliders.Count; i++) {
				Collider2D a = colliders [i];
				Rigidbody2D bodyA = a.attachedRigidbody;
				Bounds boundsA = a.bounds;
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D b = colliders [j];
					Rigidbody2D bodyB = b.attachedRigidbody;
					if ((bodyA == null && bodyB == null) || (bodyA != null && ReferenceEquals (bodyA, bodyB))) continue;
					if (!boundsA.Intersects (b.bounds)) continue;
					var pair = Tuple.Create (a, b);
					now.Add (pair);
					bool entered = !contacts.Contains (pair);
					if (a.isTrigger || b.isTrigger) {
						string message = entered ? "OnTriggerEnter2D" : "OnTriggerStay2D";
						messages.Add (() => Send (a.gameObject, message, b));
						messages.Add (() => Send (b.gameObject, message, a));
					} else if (entered) {
						messages.Add (() => Send (a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b }));
						messages.Add (() => Send (b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a }));
					}
				}
			}
			contacts = now;
			foreach (Action m in messages) m ();
		}

		static void Send (GameObject target, string message, object argument) {
			if (target.destroyed) return;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour> ().ToList ())
				if (b.enabled) Runtime.Call (b, message, argument);
		}
	}
}
