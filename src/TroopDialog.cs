using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chooses the troop of a warship (attack) or a defence camp (defence): the owned units and elites
/// of the building's army type, then the ones still locked. Its reinforce button opens the
/// reinforcement of that army type.
/// </summary>
public class TroopDialog : BaseDialog {
	public GameObject ParentPanel;
	public GameObject chooseTroopPanel;
	public Transform content;
	public Text title;
	public GameObject prefab_TroopItem;

	public int bId;

	public void setData(int bId, int bLv) {
		this.bId = bId;
		title.text = BuildingManager.getBuildingName(bId, BuildingManager.getBuildingType(bId));
		// Defence camps are building type 15; the others choosing a troop are warships.
		bool isATK = BuildingManager.getBuildingType(bId) != (int)BuildingType.DEF_CAMP;
		addItems(UnitManager.instance.getUnlockUnits(bId, bLv), isATK, false);
		addItems(UnitManager.instance.getUnlockElites(bId, bLv), isATK, false);
		addItems(UnitManager.instance.getLockUnits(bId, bLv), isATK, true);
	}

	private void addItems(ISFSObject units, bool isATK, bool isLocked) {
		foreach (string key in units.GetKeys()) {
			GameObject go = Instantiate(prefab_TroopItem);
			new SetParentJob(go.transform, content, false, false).exe();
			TroopItem item = go.GetComponent<TroopItem>();
			item.troopDialog = this;
			item.loadData(int.Parse(key), units.GetInt(key), isATK, bId, isLocked);
		}
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("ReinforceButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button);
			ReinForceDialog.static_show(OverlayCanvasController.getIns().transform, (ArmyType)UnitManager.getArmyTypeByBuilding(bId));
		}
	}
}
