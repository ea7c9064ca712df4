// Stand-in for the Unity engine: objects, components and the transform hierarchy of the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// A deep copy of a game object, with its components and children, as a new root at the same place.
		public static Object Instantiate(Object original) {
			return Copy((GameObject)original, null);
		}

		static GameObject Copy(GameObject original, Transform parent) {
			GameObject copy = new GameObject(original.name);
			copy.layer = original.layer;
			copy.transform.parent = parent;
			copy.transform.position = original.transform.position;
			copy.transform.eulerAngles = original.transform.eulerAngles;
			foreach (Component c in original.components) {
				if (c is Transform) continue;
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy.components.Add(k);
				if (k is Renderer r) r.material = new Material { color = r.material.color };
			}
			foreach (GameObject child in original.transform.Children()) Copy(child, copy.transform);
			return copy;
		}

		public static void Destroy(Object obj) {
			GameObject o = (GameObject)obj;
			foreach (GameObject child in o.transform.Children()) Destroy(child);
			// Removes the object and its children at once in this stub. Unity waits until the end
			// of the frame and also accepts components, where this cast needs a GameObject.
			Player.objects.Remove(o);
		}

		public static T FindObjectOfType<T>() where T : Component {
			List<T> found = Player.Components<T>();
			return found.Count > 0 ? found[0] : null;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true, started;
		public Transform transform;
		public int layer;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return active && Player.objects.Contains(this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c is T) as T;
		}

		// Calls the method of that name, private ones too, on each component of this object.
		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			}
		}

		public static GameObject Find(string name) {
			return Player.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		Vector3 at;
		public Vector3 eulerAngles;
		public Transform parent;

		// The world position; setting it moves the children with it.
		public Vector3 position {
			get { return at; }
			set {
				foreach (GameObject child in Children()) child.transform.position = new Vector2(child.transform.at.x + value.x - at.x, child.transform.at.y + value.y - at.y);
				at = value;
			}
		}

		public Vector3 up {
			get {
				float angle = eulerAngles.z * Mathf.PI / 180;
				return new Vector2(-Mathf.Sin(angle), Mathf.Cos(angle));
			}
		}

		/// <summary>
		/// Always (0,0,1) in this stub, whatever the rotation. In Unity, forward turns with the
		/// transform.
		/// </summary>
		public Vector3 forward { get { return new Vector3 { z = 1 }; } }
		public int childCount { get { return Children().Count; } }

		internal List<GameObject> Children() {
			return Player.objects.FindAll(o => o.transform.parent == this);
		}

		public Transform GetChild(int index) {
			return Children()[index].transform;
		}

		/// <summary>
		/// Matches only a direct child's exact name in this stub. Unity also follows paths such as
		/// "a/b".
		/// </summary>
		public Transform Find(string name) {
			return Children().Find(o => o.name == name)?.transform;
		}

		public Transform FindChild(string name) {
			return Find(name);
		}
	}
}
