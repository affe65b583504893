/*
 * Opens an info popup from a prefab, parents it to the overlay canvas and places its first child
 * at this object's position, showing number.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchHandleRune : MonoBehaviour {

	public GameObject prefabInfoPopup;
	public int number;

	public void showInfoPopup() {
		SoundEffectController.spawn0 (SoundType.Button, false);
		GameObject info = Instantiate (prefabInfoPopup);
		new SetParentJob (info.transform, OverlayCanvasController.getIns().transform, false, false).exe();
		// Zeroing both offsets stretches the RectTransform to its anchors, and the scale reset
		// forces unit scale after reparenting.
		info.transform.GetComponent<RectTransform>().offsetMax = Vector3.zero;
		info.transform.GetComponent<RectTransform>().offsetMin = Vector3.zero;
		info.transform.localScale = Vector3.one;
		// The prefab's first child must itself have a Text as its first child; number 5 shows as
		// "num :5".
		info.transform.GetChild(0).position = gameObject.transform.position;
		info.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "num :" + number;
	}
}
