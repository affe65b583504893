// Part of the Unity engine stand-in: GameObject, a named holder of components with a Transform (and SendMessageOptions).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		// A prefab asset (loaded view or template): gets no messages and is not in the scene.
		internal bool asset;
		internal bool dontDestroy;
		readonly Transform transformValue;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, false) { }

		internal GameObject(string name, bool asset) {
			this.name = name;
			this.asset = asset;
			// Every object gets a RectTransform, so UI code and plain code both find what they expect.
			transformValue = new RectTransform();
			transformValue.go = this;
			components.Add(transformValue);
			if (!asset) PlayerLoop.objects.Add(this);
		}

		public Transform transform => transformValue;
		public GameObject gameObject => this;
		public int layer { get; set; }
		public bool activeSelf => activeSelfValue;

		public bool activeInHierarchy {
			get {
				for (Transform t = transformValue; t != null; t = t.parentT)
					if (!t.go.activeSelfValue) return false;
				return true;
			}
		}

		public void SetActive(bool value) {
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			PlayerLoop.RefreshTree(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		// Awake (and OnEnable) run before this returns when the object is active in the scene.
		internal Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (!asset && c is MonoBehaviour mb) {
				PlayerLoop.behaviours.Add(mb);
				PlayerLoop.Refresh(mb);
			}
			return c;
		}

		/// <summary>
		/// An active object by name, or by a path of names from a root ("Root/Child"; a leading '/'
		/// names a root); null when there is none.
		/// </summary>
		public static GameObject Find(string name) {
			string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject go in PlayerLoop.objects) {
				if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy) continue;
				if (parts.Length == 1 && !name.StartsWith("/")) return go;
				if (go.transform.parentT != null) continue;
				if (parts.Length == 1) return go;
				Transform t = go.transform.Find(parts[1]);
				if (t != null && t.go.activeInHierarchy) return t.go;
			}
			return null;
		}

		// Finds a component by its class, a base class or an interface.
		public T GetComponent<T>() {
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>() {
			var found = new List<T>();
			foreach (Component c in components)
				if (c is T t) found.Add(t);
			return found.ToArray();
		}

		// Calls the method of that name (any access level) on each script of this object when it is active,
		// passing value when the method takes one parameter.
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool received = false;
			if (activeInHierarchy) {
				foreach (Component c in components.ToArray()) {
					if (!(c is MonoBehaviour b) || b.destroyed) continue;
					MethodInfo m = Messages.Find(b.GetType(), methodName, true);
					if (m == null) continue;
					received = true;
					Messages.Call(b, m, m.GetParameters().Length == 1 ? new[] { value } : null);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		internal Component GetComponent(Type type) {
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
