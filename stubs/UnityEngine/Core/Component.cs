// Part of the Unity engine stand-in: Component and Behaviour (a component that can be enabled).
namespace UnityEngine {
	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;

		public T GetComponent<T>() => go.GetComponent<T>();
	}

	public class Behaviour : Component {
		internal bool enabledValue = true;

		// Enabling or disabling sends OnEnable or OnDisable when the object is active.
		public bool enabled {
			get { return enabledValue; }
			set {
				if (enabledValue == value) return;
				enabledValue = value;
				if (this is MonoBehaviour mb) PlayerLoop.Refresh(mb);
			}
		}

		public bool isActiveAndEnabled => enabledValue && go != null && go.activeInHierarchy;
	}
}
