// Stand-in for the game engine's 2D physics and touch input (not the engine): only the members that
// the game's scripts call. Bodies move and box colliders meet in Host.Frame.
using System;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;

		public void AddForce(Vector2 force) {
			velocity.x += force.x * Time.deltaTime / mass;
			velocity.y += force.y * Time.deltaTime / mass;
		}
	}

	// A box collider centred on its object.
	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);

		internal bool Holds(Vector2 point, Vector2 margin = default) {
			Vector3 centre = transform.position;
			return Math.Abs(point.x - centre.x) * 2 < size.x + margin.x && Math.Abs(point.y - centre.y) * 2 < size.y + margin.y;
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics2D {
		// Every caller casts with a zero direction: the hit is the collider under the point, the
		// newest object (drawn on top) first.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			for (int i = Host.live.Count - 1; i >= 0; i--) {
				var box = (Collider2D)Host.live[i].GetComponent(typeof(Collider2D));
				if (box != null && box.Holds(origin)) return new RaycastHit2D { collider = box };
			}
			return default;
		}
	}

	public enum TouchPhase { Began }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static Touch? touch;

		public static int touchCount => touch == null ? 0 : 1;

		public static Touch GetTouch(int index) {
			return touch.Value;
		}
	}

	public class Camera {
		public static Camera main { get; } = new Camera();

		// The player's touches are given in world units already.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}
}
