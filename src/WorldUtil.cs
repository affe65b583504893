using UnityEngine;

public static class WorldUtil {
	/// <summary>
	/// The width of the world that an orthographic camera shows, in world units.
	/// </summary>
	public static int getCameraWorldXWidth(Camera camera) {
		return (int)(camera.orthographicSize * 2 * camera.pixelWidth / camera.pixelHeight);
	}
}
