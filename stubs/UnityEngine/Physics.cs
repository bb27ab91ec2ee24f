// Stand-in for Unity's physics: a simple fixed step with gravity, box overlaps, trigger and
// collision messages, bounces off the ground and rolling that slows down.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal Vector3 min => transform.position + center - size / 2;
		internal Vector3 max => transform.position + center + size / 2;
	}

	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public static float bounciness = 0.6f, rolling = 6f;
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		/// <summary>
		/// Boxes are compared along the world axes and any rotation is ignored, unlike Unity's
		/// colliders, which turn with their object.
		/// </summary>
		static bool overlaps(Collider a, Collider b) =>
			a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y && a.min.z <= b.max.z && a.max.z >= b.min.z;

		static GameObject root(GameObject g) => g.transform.parent == null ? g : root(g.transform.parent.gameObject);

		internal static void Step(float dt)
		{
			List<Collider> colliders = Host.live().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			List<Collider> bodies = colliders.Where(c => c.GetComponent<Rigidbody>() != null).ToList();
			foreach (Rigidbody rb in bodies.Select(c => c.GetComponent<Rigidbody>()).Distinct().Where(r => !r.isKinematic))
			{
				rb.velocity += gravity * dt;
				rb.transform.position += rb.velocity * dt;
			}
			foreach (Collider a in bodies)
				foreach (Collider b in colliders)
				{
					bool body = bodies.Contains(b);
					if (root(a.gameObject) == root(b.gameObject) || body && bodies.IndexOf(b) < bodies.IndexOf(a)) continue;
					if (!overlaps(a, b)) { contacts.Remove((a, b)); continue; }
					bool first = contacts.Add((a, b));
					bool trigger = b.isTrigger || body && a.isTrigger;
					if (!trigger) resolve(a, b);
					if (!first) continue;
					string message = trigger ? "OnTriggerEnter" : "OnCollisionEnter";
					Host.SendMessage(a.gameObject, message, trigger ? b : new Collision(b.gameObject));
					Host.SendMessage(b.gameObject, message, trigger ? a : new Collision(a.gameObject));
				}
		}

		// A falling body that meets a solid from above bounces off it, or rolls on it and slows down.
		static void resolve(Collider a, Collider b)
		{
			Rigidbody rb = a.GetComponent<Rigidbody>();
			// Only a body coming down onto the top of a solid is pushed out; contacts from the
			// side or from below pass through, unlike Unity, which separates bodies in any
			// direction.
			if (rb.isKinematic || rb.velocity.y > 0 || a.transform.position.y + a.center.y - rb.velocity.y * Time.fixedDeltaTime < b.max.y) return;
			Vector3 p = rb.transform.position;
			rb.transform.position = new Vector3(p.x, b.max.y + a.size.y / 2 - a.center.y, p.z);
			Vector3 v = rb.velocity;
			if (-v.y > 1f) { rb.velocity = new Vector3(v.x, -v.y * bounciness, v.z); return; }
			Vector3 flat = new Vector3(v.x, 0, v.z);
			float speed = flat.magnitude, slower = System.Math.Max(0, speed - rolling * Time.fixedDeltaTime);
			rb.velocity = speed > 0 ? flat * (slower / speed) : Vector3.zero;
		}
	}
}
