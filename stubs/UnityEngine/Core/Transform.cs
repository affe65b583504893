// Part of the Unity engine stand-in: the Transform hierarchy and RectTransform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component, IEnumerable {
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPositionValue;
		internal Vector3 localScaleValue = Vector3.one;

		public Vector3 localPosition {
			get { return localPositionValue; }
			set { localPositionValue = value; }
		}

		public Vector3 localScale {
			get { return localScaleValue; }
			set { localScaleValue = value; }
		}

		// No rotation: world position is the parent chain's positions and scales applied plainly.
		public Vector3 position {
			get { return parentT == null ? localPositionValue : parentT.position + Scale(parentT.lossyScale, localPositionValue); }
			set { localPositionValue = parentT == null ? value : Divide(value - parentT.position, parentT.lossyScale); }
		}

		internal Vector3 lossyScale => parentT == null ? localScaleValue : Scale(parentT.lossyScale, localScaleValue);

		static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		static float Div(float a, float b) => b == 0 ? 0 : a / b;
		static Vector3 Divide(Vector3 a, Vector3 b) => new Vector3(Div(a.x, b.x), Div(a.y, b.y), Div(a.z, b.z));

		/// <summary>
		/// Returns the direction unchanged, unlike Unity, which undoes the transform's rotation.
		/// </summary>
		public Vector3 InverseTransformDirection(Vector3 direction) => direction;

		public Transform parent {
			get { return parentT; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform newParent, bool worldPositionStays) {
			if (newParent == parentT) return;
			for (Transform t = newParent; t != null; t = t.parentT) {
				if (t == this) {
					Debug.LogError("SetParent: " + name + " cannot become a child of itself or of its children.");
					return;
				}
			}
			if (newParent != null && newParent.go.asset != go.asset) {
				Debug.LogError("SetParent: cannot mix a prefab asset and a scene object (" + name + ", " + newParent.name + ").");
				return;
			}
			Vector3 worldPosition = position, worldScale = lossyScale;
			Attach(newParent);
			if (worldPositionStays) {
				position = worldPosition;
				localScaleValue = parentT == null ? worldScale : Divide(worldScale, parentT.lossyScale);
			}
			PlayerLoop.RefreshTree(go);
		}

		// Moves in the hierarchy without messages (used while building copies and views).
		internal void Attach(Transform newParent) {
			if (parentT != null) parentT.children.Remove(this);
			parentT = newParent;
			if (newParent != null) newParent.children.Add(this);
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		/// <summary>
		/// This method and SetSiblingIndex leave a root transform where it is, whereas Unity
		/// reorders root objects within the scene.
		/// </summary>
		public void SetAsLastSibling() {
			if (parentT == null) return;
			parentT.children.Remove(this);
			parentT.children.Add(this);
		}

		public void SetSiblingIndex(int index) {
			if (parentT == null) return;
			parentT.children.Remove(this);
			parentT.children.Insert(System.Math.Clamp(index, 0, parentT.children.Count), this);
		}

		// A child by name, or a path of names separated by '/'; inactive children are found too.
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				Transform next = null;
				foreach (Transform c in t.children) {
					if (c.go.name == part && !c.destroyed) {
						next = c;
						break;
					}
				}
				if (next == null) return null;
				t = next;
			}
			return t;
		}

		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}

	public class RectTransform : Transform {
		/// <summary>
		/// offsetMin and offsetMax are only stored here, and rect is set only by the view loader;
		/// in Unity they are derived from the anchors and sizeDelta, and setting them moves and
		/// resizes the rect.
		/// </summary>
		public Vector2 offsetMin { get; set; }
		public Vector2 offsetMax { get; set; }
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		// Views may give a size: { "RectTransform": { "rect": { "width": 100, "height": 40 } } }.
		public Rect rect { get; internal set; }
	}
}
