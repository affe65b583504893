using UnityEngine;

/// <summary>
/// The splash's notice that the account was logged in on another device; the player logs in here
/// again by choice.
/// </summary>
public class LoginByAnotherDeviceDialog : MonoBehaviour {
	public const string PREFAB_PATH = "Prefabs/Dialogs/LoginByAnotherDeviceDialog/LoginByAnotherDeviceDialog";

	private SplashSceneController controller;

	public static void show(SplashSceneController controller) {
		GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
		new SetParentJob(go.transform, controller.canvasOverlay, false, false).exe();
		go.GetComponent<LoginByAnotherDeviceDialog>().controller = controller;
	}

	public void reconnect() {
		Destroy(gameObject);
		controller.clientLogin();
	}
}
