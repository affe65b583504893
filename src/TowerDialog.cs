using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chooses the defence tower standing in tower slot bId: the towers unlocked, then the locked ones
/// with the headquarters level that unlocks them.
/// </summary>
public class TowerDialog : BaseDialog {
	public GameObject ParentPanel;
	public Transform contentTransform;
	public Text title;
	public GameObject prefab_TowerItem;

	public int bId;

	public void setData(int bId) {
		this.bId = bId;
		title.text = new TowerLanguage().getText();
		int type = BuildingManager.getBuildingType(bId);
		addItems(BuildingManager.getUnlockBuildings(type, true), false);
		addItems(BuildingManager.getLockBuildings(type), true);
	}

	private void addItems(ISFSObject towers, bool isLocked) {
		foreach (string key in towers.GetKeys()) {
			ISFSObject tower = towers.GetSFSObject(key);
			GameObject go = Instantiate(prefab_TowerItem);
			new SetParentJob(go.transform, contentTransform, false, false).exe();
			TowerItem item = go.GetComponent<TowerItem>();
			item.towerDialog = this;
			item.setData(tower.GetInt("bi"), tower.GetInt("bl"), tower, isLocked);
		}
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2);
			closeDialog(gameObject);
		}
	}
}
