// Part of the Unity engine stand-in: the base of every engine object (name, Instantiate, Destroy, the null rule).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string objectName;
		// Set at the end of the frame that Destroy was called in; from then on the object equals null.
		internal bool destroyed;
		internal bool destroyPending;

		public string name {
			get { return this is Component c && c.go != null ? c.go.name : objectName; }
			set { if (this is Component c && c.go != null) c.go.name = value; else objectName = value; }
		}

		static bool IsNull(Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);

		public override bool Equals(object other) {
			if (other is Object o) return this == o;
			return other == null && destroyed;
		}
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name + " (" + GetType().FullName + ")";

		internal Object ShallowCopy() => (Object)MemberwiseClone();

		public static T Instantiate<T>(T original) where T : Object {
			return Instantiate(original, null);
		}

		// With a parent the copy keeps its local position and scale under that parent.
		public static T Instantiate<T>(T original, Transform parent) where T : Object {
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			return (T)Cloner.Clone(original, parent);
		}

		// Takes effect at the end of the current frame (OnDisable and OnDestroy are sent then).
		public static void Destroy(Object obj) {
			if (IsNull(obj) || obj.destroyPending) return;
			if (obj is Transform) {
				Debug.LogError("Destroying the transform component is not allowed: destroy the GameObject instead.");
				return;
			}
			GameObject go = obj as GameObject ?? (obj as Component)?.go;
			if (go != null && go.asset) {
				Debug.LogError("Destroying assets is not permitted: " + obj.name);
				return;
			}
			obj.destroyPending = true;
			PlayerLoop.pendingDestroys.Add(obj);
		}

		// Marks the root of the object's hierarchy as kept across scene loads.
		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? (target as Component)?.go;
			if (go == null) return;
			Transform t = go.transform;
			while (t.parentT != null) t = t.parentT;
			t.go.dontDestroy = true;
		}

		// Live scene objects only (not assets), on GameObjects active in the hierarchy.
		public static T FindObjectOfType<T>() where T : Object {
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			var found = new List<T>();
			foreach (GameObject go in PlayerLoop.objects) {
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (go is T g) found.Add(g);
				foreach (Component c in go.components)
					if (c is T t && !c.destroyed) found.Add(t);
			}
			return found.ToArray();
		}
	}
}
