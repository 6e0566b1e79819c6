// Stands in for Unity's physics: Rigidbody, box Colliders, the trigger and collision messages and Physics.SphereCast.
// Plain box physics: gravity, velocity, push-out along the shallowest axis; no rotation, friction or bounce.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;

		// mass 1
		public void AddForce(Vector3 force) {
			velocity = velocity + force * Time.deltaTime;
		}
	}

	// a box of its size around the transform's position
	public class Collider : Component {
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		// how deep the two boxes overlap on each axis (not overlapping where any is <= 0)
		internal Vector3 Overlap(Collider other) {
			Vector3 a = transform.position, b = other.transform.position;
			return new Vector3(Depth(a.x, size.x, b.x, other.size.x), Depth(a.y, size.y, b.y, other.size.y), Depth(a.z, size.z, b.z, other.size.z));
		}

		static float Depth(float a, float sizeA, float b, float sizeB) {
			return Math.Min(a + sizeA / 2, b + sizeB / 2) - Math.Max(a - sizeA / 2, b - sizeB / 2);
		}
	}

	public struct RaycastHit {
		public float distance;
	}

	public static class Physics {
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> triggering = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() {
			return Application.scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Collider>()).Where(c => c != null).ToList();
		}

		static bool Overlaps(Vector3 depth) {
			return depth.x > 0 && depth.y > 0 && depth.z > 0;
		}

		// one step: move the rigidbodies, push them out of solid colliders, then send the messages
		internal static void Step() {
			List<Collider> colliders = Colliders();
			var touchingNow = new HashSet<(Collider, Collider)>();
			foreach (GameObject g in Application.scene.Where(g => g.activeSelf).ToList()) {
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body == null) continue;
				if (body.useGravity) body.velocity.y -= 9.81f * Time.deltaTime;
				g.transform.position = g.transform.position + body.velocity * Time.deltaTime;
				Collider own = g.GetComponent<Collider>();
				if (own == null || own.isTrigger) continue;
				foreach (Collider other in colliders) {
					if (other == own || other.isTrigger) continue;
					Vector3 d = own.Overlap(other);
					if (!Overlaps(d)) continue;
					Vector3 p = g.transform.position, o = other.transform.position;
					if (d.x <= d.y && d.x <= d.z) {
						p.x += p.x < o.x ? -d.x : d.x;
						body.velocity.x = 0;
					} else if (d.y <= d.z) {
						p.y += p.y < o.y ? -d.y : d.y;
						body.velocity.y = 0;
					} else {
						p.z += p.z < o.z ? -d.z : d.z;
						body.velocity.z = 0;
					}
					g.transform.position = p;
					touchingNow.Add((own, other));
				}
			}
			var triggeringNow = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && (a.rigidbody != null || b.rigidbody != null) && Overlaps(a.Overlap(b))) triggeringNow.Add((a, b));
				}
			}
			Send(touching, touchingNow, null, "OnCollisionStay", "OnCollisionExit");
			Send(triggering, triggeringNow, "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit");
			touching = touchingNow;
			triggering = triggeringNow;
		}

		// both of a pair get the message, each with the other's collider; none for a pair of which one is gone
		static void Send(HashSet<(Collider, Collider)> before, HashSet<(Collider, Collider)> now, string enter, string stay, string exit) {
			foreach (var (a, b) in now) {
				string message = before.Contains((a, b)) || enter == null ? stay : enter;
				a.gameObject.Send(message, b);
				b.gameObject.Send(message, a);
			}
			foreach (var (a, b) in before.Where(pair => !now.Contains(pair) && Application.scene.Contains(pair.Item1.gameObject) && Application.scene.Contains(pair.Item2.gameObject))) {
				a.gameObject.Send(exit, b);
				b.gameObject.Send(exit, a);
			}
		}

		// the nearest solid collider that the sphere meets along the direction; one it starts inside is not met
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit { distance = distance };
			bool found = false;
			foreach (Collider c in Colliders().Where(c => !c.isTrigger)) {
				Vector3 p = c.transform.position;
				float enter = 0, leave = distance;
				if (Slab(origin.x, direction.x, p.x, c.size.x / 2 + radius, ref enter, ref leave)
					&& Slab(origin.y, direction.y, p.y, c.size.y / 2 + radius, ref enter, ref leave)
					&& Slab(origin.z, direction.z, p.z, c.size.z / 2 + radius, ref enter, ref leave)
					&& enter > 0 && enter <= leave && enter < hitInfo.distance) {
					hitInfo.distance = enter;
					found = true;
				}
			}
			return found;
		}

		static bool Slab(float origin, float direction, float centre, float half, ref float enter, ref float leave) {
			if (direction == 0) return Math.Abs(origin - centre) < half;
			float t1 = (centre - half - origin) / direction, t2 = (centre + half - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			leave = Math.Min(leave, Math.Max(t1, t2));
			return true;
		}

		// a new scene starts with no contacts
		internal static void Clear() {
			touching.Clear();
			triggering.Clear();
		}
	}
}
