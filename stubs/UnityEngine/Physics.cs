// Stand-in for the Unity engine's 2D physics: bodies move by their velocity each 0.02 s step and take
// the forces added in that step; there is no gravity and no collision detection, so the host sends
// contacts (Engine.PhysicsStep) as the physics engine would.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float angularVelocity;
		public float gravityScale = 1;
		public float mass = 1;
		Vector2 force;
		bool kinematic, asleep;

		/// <summary>Setting it wakes the body, as AddForce does.</summary>
		public bool isKinematic { get => kinematic; set { kinematic = value; asleep = false; } }

		public float rotation {
			get => transform.eulerAngles.z;
			set => transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, value);
		}

		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
		{
			this.force += force;
			asleep = false;
		}

		/// <summary>True once a whole physics step has passed with the body neither moving nor turning.</summary>
		public bool IsSleeping() => asleep;

		internal void Step()
		{
			if (!kinematic) velocity += force * (0.02f / mass);
			force = Vector2.zero;
			asleep = velocity.x == 0 && velocity.y == 0 && angularVelocity == 0;
			transform.position += (Vector3)(velocity * 0.02f);
			rotation += angularVelocity * 0.02f;
		}
	}

	public class Collider2D : Behaviour
	{
		public Rigidbody2D attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody2D>() is Rigidbody2D body) return body;
				return null;
			}
		}
	}

	public class BoxCollider2D : Collider2D { }

	public class CircleCollider2D : Collider2D { }

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
	}

	public static class Physics2D
	{
		/// <summary>The first enabled collider on a layer of the mask that the segment crosses; each collider is a box of its transform's localScale.</summary>
		public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask)
		{
			foreach (GameObject go in Engine.objects)
				if (go.Live && (layerMask & 1 << go.layer) != 0)
					foreach (Component c in go.components)
						if (c is Collider2D col && col.enabled && Crosses(start, end, go.transform.position, go.transform.localScale))
							return new RaycastHit2D { collider = col };
			return new RaycastHit2D();
		}

		static bool Crosses(Vector2 start, Vector2 end, Vector2 centre, Vector2 size)
		{
			float t0 = 0, t1 = 1;
			return Slab(start.x, end.x - start.x, centre.x, Math.Abs(size.x) / 2, ref t0, ref t1)
				&& Slab(start.y, end.y - start.y, centre.y, Math.Abs(size.y) / 2, ref t0, ref t1);
		}

		static bool Slab(float s, float d, float c, float half, ref float t0, ref float t1)
		{
			if (d == 0) return Math.Abs(s - c) <= half;
			float a = (c - half - s) / d, b = (c + half - s) / d;
			t0 = Math.Max(t0, Math.Min(a, b));
			t1 = Math.Min(t1, Math.Max(a, b));
			return t0 <= t1;
		}
	}
}
