using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menu of the selected building: one button for each action its adapter offers. One menu is
/// open at a time; a new one replaces it.
/// </summary>
public class MenuSelectedBuilding : MonoBehaviour {
	private static MenuSelectedBuilding ins;

	private BuildingMenuAdapter adapter;

	/// <summary>Opens the menu at the building; with animate it pops up.</summary>
	public static void static_show(Transform building, BuildingMenuAdapter adapter, bool animate) {
		hide();
		GameObject go = ResourceManager.createGameObject(ResourceManager.Prefabs.P_BUILDING_MENU);
		go.name = "BuildingMenu";
		new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
		go.transform.position = building.position;
		ins = go.GetComponent<MenuSelectedBuilding>();
		ins.adapter = adapter;
		List<string> buttons = adapter.getButtons();
		for (int i = 0; i < go.transform.childCount; i++) {
			GameObject button = go.transform.GetChild(i).gameObject;
			button.SetActive(buttons.Contains(button.name));
		}
		if (animate) {
			GameUtils.punchScalePopup(go);
		}
	}

	public static void hide() {
		if (ins != null) {
			Destroy(ins.gameObject);
			ins = null;
		}
	}

	/// <summary>The menu closes with the building unselected once the action is done.</summary>
	public void clickOn(GameObject go) {
		SoundEffectController.spawn0(SoundType.Button, false);
		adapter.onClicked(go.name);
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.unSelectedGameObject();
		}
	}
}
