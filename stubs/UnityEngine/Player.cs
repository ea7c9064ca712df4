// Stand-in for the Unity engine: the host's part (the scene, loading it, the frame loop, physics for triggers, the mouse).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Player {
		public static List<GameObject> objects = new List<GameObject>();
		public static bool ended;
		static HashSet<(Collider2D, Collider2D)> inside = new HashSet<(Collider2D, Collider2D)>();
		static GameObject pressed;

		// Clears the scene before, then builds the new one.
		public static void Load(Action build) {
			objects.Clear();
			inside.Clear();
			ended = false;
			build();
		}

		internal static List<T> Components<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject o in objects) {
				T c = o.GetComponent<T>();
				if (c != null && o.activeInHierarchy) found.Add(c);
			}
			return found;
		}

		// Start once, then Update, on each object active at that moment; then the physics step.
		public static void Frame() {
			GameObject[] live = objects.ToArray();
			foreach (GameObject o in live) {
				if (!o.started && o.activeInHierarchy) {
					o.started = true;
					o.SendMessage("Start");
				}
			}
			foreach (GameObject o in live) {
				if (o.activeInHierarchy) o.SendMessage("Update");
			}
			// Bodies move at their velocity with no gravity and no solid collisions; Unity's
			// Rigidbody2D falls under gravity by default.
			foreach (Rigidbody2D body in Components<Rigidbody2D>()) {
				Transform t = body.transform;
				t.position = new Vector2(t.position.x + body.velocity.x * 0.02f, t.position.y + body.velocity.y * 0.02f);
				Collider2D own = body.GetComponent<Collider2D>();
				foreach (BoxCollider2D trigger in Components<BoxCollider2D>()) {
					bool now = trigger.Contains(t.position);
					if (!trigger.isTrigger || !trigger.gameObject.activeInHierarchy || now == inside.Contains((own, trigger))) continue;
					if (now) inside.Add((own, trigger));
					else inside.Remove((own, trigger));
					trigger.gameObject.SendMessage(now ? "OnTriggerEnter2D" : "OnTriggerExit2D", own);
				}
			}
		}

		public static void Press(Vector3 screen) {
			Input.mousePosition = screen;
			pressed = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(screen), new Vector2()).collider?.gameObject;
			pressed?.SendMessage("OnMouseDown");
		}

		public static void Move(Vector3 screen) {
			Input.mousePosition = screen;
			pressed?.SendMessage("OnMouseDrag");
		}

		public static void Release() {
			pressed?.SendMessage("OnMouseUp");
			pressed = null;
		}
	}
}
