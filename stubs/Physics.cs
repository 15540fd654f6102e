// Stand-in for Unity's physics: box colliders, rigid bodies that move under gravity and land on
// solid boxes, triggers and downward rays, in plain code. Not Unity's physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	[Flags]
	public enum RigidbodyConstraints {
		None = 0,
		FreezePositionY = 4,
		FreezeRotationX = 16,
	}

	// A box around its transform's position; a BoxCollider gives its size.
	public class Collider : Component {
		internal Vector3 box = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal Vector3 min => transform.position - box / 2;
		internal Vector3 max => transform.position + box / 2;

		internal bool Holds(Vector3 point) => min.x <= point.x && point.x <= max.x
			&& min.y <= point.y && point.y <= max.y && min.z <= point.z && point.z <= max.z;

		internal bool Overlaps(Collider other) => min.x < other.max.x && other.min.x < max.x
			&& min.y < other.max.y && other.min.y < max.y && min.z < other.max.z && other.min.z < max.z;
	}

	public class BoxCollider : Collider {
		public Vector3 size {
			get => box;
			set => box = value;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public float mass = 1;
		internal bool sleeping;
		internal HashSet<Collider> touching = new HashSet<Collider>();

		// ForceMode.Force: the force acts for one physics step.
		public void AddForce(Vector3 force) {
			velocity = velocity + force / mass * Time.fixedDeltaTime;
			sleeping = false;
		}

		public void Sleep() {
			velocity = Vector3.zero;
			sleeping = true;
		}
	}

	public static class Physics {
		const float Gravity = -9.81f;

		// True when the ray hits a collider that does not hold its origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) {
			foreach (Collider collider in Colliders().Where(c => !c.Holds(origin))) {
				float near = 0, far = maxDistance;
				bool hit = true;
				foreach ((float o, float d, float low, float high) in new[] {
					(origin.x, direction.x, collider.min.x, collider.max.x),
					(origin.y, direction.y, collider.min.y, collider.max.y),
					(origin.z, direction.z, collider.min.z, collider.max.z) }) {
					if (d == 0) {
						hit &= low <= o && o <= high;
						continue;
					}
					float t1 = (low - o) / d, t2 = (high - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (hit && near <= far) {
					return true;
				}
			}
			return false;
		}

		static IEnumerable<Collider> Colliders() => Host.Active().SelectMany(o => o.GetComponents<Collider>());

		// One physics step: bodies move, land on top of solid boxes, and enter triggers.
		internal static void Step() {
			float dt = Time.fixedDeltaTime;
			List<Collider> colliders = Colliders().ToList();
			foreach (Rigidbody body in Host.Active().SelectMany(o => o.GetComponents<Rigidbody>()).Where(b => !b.sleeping).ToList()) {
				Transform transform = body.transform;
				Collider own = body.GetComponent<Collider>();
				float half = own == null ? 0 : own.box.y / 2;
				Vector3 v = body.velocity;
				v.y += Gravity * dt;
				if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0) {
					v.y = 0;
				}
				Vector3 next = transform.position + v * dt;
				// Unlike Unity, which also stops a body that moves into the side of a solid
				// collider, this stub only stops a body that falls onto a box's top, so it passes
				// through sides.
				foreach (Collider ground in colliders.Where(c => c != own && !c.isTrigger)) {
					bool above = ground.min.x <= next.x && next.x <= ground.max.x && ground.min.z <= next.z && next.z <= ground.max.z;
					if (above && transform.position.y - half >= ground.max.y - 0.001f && next.y - half < ground.max.y) {
						next.y = ground.max.y + half;
						v.y = 0;
					}
				}
				body.velocity = v;
				transform.position = next;
				if (own == null) {
					continue;
				}
				foreach (Collider other in colliders.Where(c => c != own && (c.isTrigger || own.isTrigger))) {
					if (!own.Overlaps(other)) {
						// Unlike Unity, which sends OnTriggerExit on leaving a trigger, this stub
						// only forgets the contact and sends nothing.
						body.touching.Remove(other);
					}
					else if (body.touching.Add(other)) {
						Host.SendAll(body.gameObject, "OnTriggerEnter", other);
						Host.SendAll(other.gameObject, "OnTriggerEnter", own);
					}
				}
			}
		}
	}
}
