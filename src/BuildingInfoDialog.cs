using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A building's info: its title, note, picture and up to four lines of values, all from the
/// adapter set through static_Show before Start. A line with no text is hidden.
/// </summary>
public class BuildingInfoDialog : BaseDialog {
	public Text titleText;
	public Text noteText;
	public GameObject go_BuildingImage;
	/// <summary>Each line holds the Texts Left, Center (the icon) and Right (the value).</summary>
	public List<GameObject> go_InfoLines;

	private BaseInfoDialogAdapter adapter;

	void Start() {
		titleText.text = adapter.getTitle();
		noteText.text = adapter.getNote();
		showLine(0, adapter.getInfoLine1Left(), adapter.getInfoLine1Center(), adapter.getInfoLine1Right());
		showLine(1, adapter.getInfoLine2Left(), adapter.getInfoLine2Center(), adapter.getInfoLine2Right());
		showLine(2, adapter.getInfoLine3Left(), adapter.getInfoLine3Center(), adapter.getInfoLine3Right());
		showLine(3, adapter.getInfoLine4Left(), adapter.getInfoLine4Center(), adapter.getInfoLine4Right());
		GameObject go = ResourceManager.createGameObject(adapter.getBuildingPrefabPath(), null);
		if (go != null) {
			new SetParentJob(go.transform, go_BuildingImage.transform).exe();
		}
	}

	private void showLine(int line, string left, string center, string right) {
		Transform t = go_InfoLines[line].transform;
		go_InfoLines[line].SetActive(left.Length > 0 || right.Length > 0);
		t.Find("Left").GetComponent<Text>().text = left;
		t.Find("Center").GetComponent<Text>().text = center;
		t.Find("Right").GetComponent<Text>().text = right;
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			closeDialog(gameObject);
		}
	}

	public static BuildingInfoDialog static_Show(BaseInfoDialogAdapter adapter, Transform parent) {
		GameObject go = ResourceManager.createGameObject("Prefabs/Dialogs/BuildingInfoDialog/BuildingInfoPanel");
		new SetParentJob(go.transform, parent).exe();
		BuildingInfoDialog dialog = go.GetComponent<BuildingInfoDialog>();
		dialog.adapter = adapter;
		return dialog;
	}
}
