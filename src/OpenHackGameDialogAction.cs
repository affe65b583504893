/*
 * Hides its own object at Start. On click, it loads the hack dialog prefab from Resources,
 * instantiates it and parents the copy under the overlay canvas.
 */
using UnityEngine;

public class OpenHackGameDialogAction : MonoBehaviour {

	private const string path = "Prefabs/Dialogs/GameHackDialog/HackGameDialog";
	// Use this for initialization
	void Start() {
		gameObject.SetActive(false);
	}

	public void onOpenHackGameDialogClicked () {
		GameObject prefab = Resources.Load<GameObject>(path);
		GameObject instance = Object.Instantiate(prefab);

		new SetParentJob(instance.transform, OverlayCanvasController.getIns().transform).exe();
	}
	
}
