using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A gate's info in the gate dialog: its name, level and stats, and the defence runes to put on it
/// (the choice goes to the server when the panel closes, see GateItem).
/// </summary>
public class GateInfoDialog : MonoBehaviour {
	public Text text_Name;
	public Text text_Level;
	public Text text_Hp;
	public Text text_Armor;
	public Transform runeContent;
	public Button btnBack;

	public GateItem gateItem;

	public void setData(ISFSObject o) {
		int id = o.GetInt("bi");
		int lv = o.GetInt("bl");
		text_Name.text = BuildingManager.getBuildingName(id, BuildingManager.getBuildingType(id));
		text_Level.text = new LvLanguage().getText() + lv;
		ISFSObject gate = RuntimeCenterData.GATE.GetSFSObject(UnitManager.getID(id, lv).ToString());
		text_Hp.text = new HealthLanguage().getText() + " " + gate.GetInt("hp");
		text_Armor.text = new ArmorLanguage().getText() + " " + gate.GetInt("armor");
		RuneManager.showRuneChoices(runeContent, gateItem.prefab_Rune, gateItem.listRuneId, RuneClass.Defense);
	}
}
