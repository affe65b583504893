using UnityEngine;
using UnityEngine.EventSystems;
using Sfs2X.Entities.Data;

/// <summary>
/// A building's object in the home scene. setSFSOject binds its record; a tap selects it and shows
/// its name and the menu of what it offers.
/// </summary>
public class Building : MonoBehaviour, IPointerClickHandler {
	public BuildingV2 buildingV2;
	public HomeSceneController controller;

	public virtual void setSFSOject(ISFSObject o) {
		buildingV2 = BuildingV2.newInstance(o);
		buildingV2.myTransform = transform;
		controller = HomeSceneController.instance;
	}

	public virtual void OnPointerClick(PointerEventData eventData) {
		SoundEffectController.spawn0(SoundType.Button, false);
		controller.unSelectedGameObject();
		controller.selectedGameObject = this;
		SelectedBuildingName.getIns().show(gameObject, buildingV2);
		MenuSelectedBuilding.static_show(buildingV2.myTransform, new BuildingMenuAdapter(buildingV2), false);
	}
}
