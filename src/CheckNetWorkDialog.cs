using UnityEngine;

/// <summary>
/// The splash's notice that the server can't be reached. Retry logs in again once the network is
/// back; until then the notice stays.
/// </summary>
public class CheckNetWorkDialog : MonoBehaviour {
	public const string PREFAB_PATH = "Prefabs/Dialogs/CheckNetWorkDialog/CheckNetWorkDialog";

	private SplashSceneController controller;

	public static void show(SplashSceneController controller) {
		GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
		new SetParentJob(go.transform, controller.canvasOverlay, false, false).exe();
		go.GetComponent<CheckNetWorkDialog>().controller = controller;
	}

	public void retry() {
		if (GameUtils.netWorkIsAvailable()) {
			Destroy(gameObject);
			controller.clientLogin();
		}
	}
}
