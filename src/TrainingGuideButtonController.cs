/*
 * Opens the training guide: plays the click sound, loads the panel prefab from Resources, places
 * it under this button's parent, stretches it to that parent's size and shows it.
 */
using UnityEngine;

public class TrainingGuideButtonController : MonoBehaviour {
    [Header("Đường dẫn để load prefab (Prefabs/Dialogs/TrainingDialog/TrainingPanel). GameDesign set.")]
    public string prefabPath;
    [Header("GameDesign k set trường này. Nó sẽ được code tạo ra.")]
    public GameObject dialogObject;

	public void clicked(){
		SoundEffectController.spawn0(SoundType.Button);
		// The path is overwritten on every click, so whatever value the inspector sets is
		// replaced.
		prefabPath = "Prefabs/Dialogs/TrainingDialog/TrainingGuidePanel";
		GameObject prefab = Resources.Load<GameObject>(prefabPath);
        dialogObject = Instantiate(prefab);
        new SetParentJob(dialogObject.transform, transform.parent, false, false).exe();

        RectTransform rect = dialogObject.GetComponent<RectTransform>();
        // Zero offsets make the panel's edges sit exactly on its anchors, so with stretched
        // anchors it fills the parent.
        rect.offsetMin = Vector2.zero;
        rect.offsetMax = Vector2.zero;
        rect.localScale = Vector3.one;
        dialogObject.SetActive(true);
	}
}
