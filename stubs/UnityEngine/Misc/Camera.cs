// Part of the Unity engine stand-in: an orthographic camera looking along +z, with no rotation; it renders nothing.
namespace UnityEngine {
	public class Camera : Behaviour {
		static Camera mainCamera;

		public float nearClipPlane = 0.3f;
		public float orthographicSize = 5;

		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;

		// The camera that the scene set (stand-in only), else the first enabled camera found.
		public static Camera main {
			get {
				if (mainCamera != null && mainCamera.isActiveAndEnabled) return mainCamera;
				foreach (Camera camera in FindObjectsOfType<Camera>())
					if (camera.isActiveAndEnabled) return camera;
				return null;
			}
			set { mainCamera = value; }
		}

		// Viewport (0..1 across the view, z = distance ahead) to world point.
		public Vector3 ViewportToWorldPoint(Vector3 viewport) {
			float halfHeight = orthographicSize;
			float halfWidth = halfHeight * pixelWidth / pixelHeight;
			Vector3 position = transform.position;
			return new Vector3(position.x + (viewport.x * 2 - 1) * halfWidth, position.y + (viewport.y * 2 - 1) * halfHeight, position.z + viewport.z);
		}
	}
}
