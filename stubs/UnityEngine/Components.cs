// Stand-in for the Unity engine: the components, input and physics queries that the game's scripts call.
using System;

namespace UnityEngine {
	public class MonoBehaviour : Component {
		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector2 point) {
			Vector3 centre = transform.position;
			// Rotation is ignored here, unlike Unity's box colliders.
			return Math.Abs(point.x - centre.x) * 2 < size.x && Math.Abs(point.y - centre.y) * 2 < size.y;
		}
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class TrailRenderer : Renderer {
		public float time;
	}

	public class GUIText : Component {
		public string text;
	}

	public class Camera : Component {
		/// <summary>
		/// Any active camera counts here; Unity's main needs the MainCamera tag.
		/// </summary>
		public static Camera main { get { return FindObjectOfType<Camera>(); } }

		// 100 screen pixels to a world unit; the screen's corner lies at the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return new Vector2(transform.position.x + position.x / 100, transform.position.y + position.y / 100);
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D {
		// Hits the first collider, not on layer 2 (Ignore Raycast), that lies at origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			BoxCollider2D hit = Player.Components<BoxCollider2D>().Find(c => c.gameObject.layer != 2 && c.Contains(origin));
			return new RaycastHit2D { collider = hit };
		}
	}

	public static class Application {
		public static void Quit() {
			Player.ended = true;
		}
	}
}
