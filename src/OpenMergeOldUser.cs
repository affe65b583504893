/*
 * Hides its own object at Start. On click, it instantiates the "MergeOLdUser" prefab from
 * Resources and parents it under the overlay canvas.
 */
using UnityEngine;

public class OpenMergeOldUser : MonoBehaviour {
	
	private const string path = "Prefabs/Dialogs/GameHackDialog/MergeOLdUser";
	// Use this for initialization
	void Start () {
		gameObject.SetActive (false);
	}

	public void onOpenMergeiOSDialogClicked () {
		GameObject prefab = Resources.Load<GameObject>(path);
		GameObject instance = Object.Instantiate(prefab);

		new SetParentJob(instance.transform, OverlayCanvasController.getIns().transform).exe();
	}
	
}
