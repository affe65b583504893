using UnityEngine;

/// <summary>
/// The battle's cameras: the main one, which follows the action, and the side ones that show each
/// half of the field when the main one is off.
/// </summary>
public class BattleCameraController : MonoBehaviour {
	public Camera mainCamera;
	public Camera leftCamera;
	public Camera rightCamera;
	/// <summary>World units the camera moves for a pixel of drag.</summary>
	public float dragSpeed = 0.02f;
	private static BattleCameraController ins;

	void Awake() {
		ins = this;
	}

	public static BattleCameraController getIns() {
		return ins;
	}

	/// <summary>
	/// Moves the camera that shows unit's side to x over time seconds, to watch what unit does there.
	/// </summary>
	public void moveCameraToNewPlace(UnitV2 unit, float time, float x) {
		Camera camera = GetActiveCameraFollowUnitJob.instance.getCamera(unit.unitSide);
		iTween.MoveTo(camera.gameObject, iTween.Hash("x", x, "time", time));
	}

	/// <summary>
	/// Drags the main camera along the field, within the battle's bounds.
	/// </summary>
	public void dragCamera(float pixels) {
		BattleTurnController controller = BattleTurnController.getIns();
		Vector3 position = mainCamera.transform.position;
		position.x = Mathf.Clamp(position.x - pixels * dragSpeed, controller.leftBound.left, controller.rightBound.right);
		mainCamera.transform.position = position;
	}
}
