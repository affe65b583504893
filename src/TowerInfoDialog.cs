using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A tower's info in the tower dialog: its name, level and stats, and the defence runes to put on
/// it (the choice goes to the server when the panel closes, see TowerItem).
/// </summary>
public class TowerInfoDialog : MonoBehaviour {
	public Text text_Name;
	public Text text_Level;
	public Text text_Hp;
	public Text text_Damage;
	public Transform runeContent;
	public Button btnBack;

	public TowerItem towerItem;

	public void setData(ISFSObject o) {
		int id = o.GetInt("bi");
		int lv = o.GetInt("bl");
		text_Name.text = BuildingManager.getBuildingName(id, BuildingManager.getBuildingType(id));
		text_Level.text = new LvLanguage().getText() + lv;
		ISFSObject tower = RuntimeCenterData.TOWER.GetSFSObject(UnitManager.getID(id, lv).ToString());
		text_Hp.text = new HealthLanguage().getText() + " " + tower.GetInt("hp");
		text_Damage.text = new DamageLanguage().getText() + " " + tower.GetInt("ranged_atk");
		RuneManager.showRuneChoices(runeContent, towerItem.prefab_Rune, towerItem.listRuneId, RuneClass.Defense);
	}
}
