// Part of the Unity engine stand-in: a 2D rectangle (position and size) and a 3D box (Bounds).
using System;

namespace UnityEngine {
	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
	}

	public struct Bounds {
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		// Grows this box to cover the other one too.
		public void Encapsulate(Bounds other) {
			Vector3 half = size / 2, otherHalf = other.size / 2;
			Vector3 min = center - half, max = center + half;
			Vector3 otherMin = other.center - otherHalf, otherMax = other.center + otherHalf;
			for (int i = 0; i < 3; i++) {
				min[i] = Math.Min(min[i], otherMin[i]);
				max[i] = Math.Max(max[i], otherMax[i]);
			}
			center = (min + max) / 2;
			size = max - min;
		}

		public override string ToString() => $"Center: {center}, Size: {size}";
	}
}
