/*
 * Shows one shared label with a building's name and level at that building's position. Awake
 * registers the instance for getIns and hides the content until show is called, so getIns returns
 * null before any Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The name and level of the selected building, shown over it.
/// </summary>
public class SelectedBuildingName : MonoBehaviour {
	public GameObject content;
	public Text nameText;
	public Text levelText;

	private static SelectedBuildingName ins;

	public static SelectedBuildingName getIns() {
		return ins;
	}

	void Awake() {
		ins = this;
		content.SetActive(false);
	}

	public void show(GameObject go, BuildingV2 b) {
		nameText.text = BuildingManager.getBuildingName(b.id, b.type);
		levelText.text = new LvLanguage().getText() + " " + b.level;
		transform.position = go.transform.position;
		content.SetActive(true);
	}

	public void hide() {
		content.SetActive(false);
	}
}
