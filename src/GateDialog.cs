using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chooses the gate of the wall (gate bId stands now): the gates unlocked, then the locked ones
/// with the headquarters level that unlocks them.
/// </summary>
public class GateDialog : BaseDialog {
	public GameObject ParentPanel;
	public GameObject content;
	public Text title;
	public GameObject prefab_GateItem;

	public int bId;

	public void setData(int bId) {
		this.bId = bId;
		title.text = new GateLanguage().getText();
		int type = BuildingManager.getBuildingType(bId);
		addItems(BuildingManager.getUnlockBuildings(type, true), false);
		addItems(BuildingManager.getLockBuildings(type), true);
	}

	private void addItems(ISFSObject gates, bool isLocked) {
		foreach (string key in gates.GetKeys()) {
			ISFSObject gate = gates.GetSFSObject(key);
			GameObject go = Instantiate(prefab_GateItem);
			new SetParentJob(go.transform, content.transform, false, false).exe();
			GateItem item = go.GetComponent<GateItem>();
			item.gateDialog = this;
			item.setData(gate.GetInt("bi"), gate.GetInt("bl"), gate, isLocked);
		}
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2);
			closeDialog(gameObject);
		}
	}
}
