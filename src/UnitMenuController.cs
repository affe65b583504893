/*
 * Drives the pre-fight menu for one chosen unit. setUnit classes the unit, fills its name, shows
 * the counter only for troops when the battle allows quantity changes, and fills the change
 * buttons from replacements. changeNum then writes the army's field count over its cap. Both read
 * the BattleTurnController singleton.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The menu of the player's unit chosen before the fight: how many of its troop the player brings
/// (the counter, for troops when the battle lets the counts change) and what may stand in its place
/// (a troop of the same army, another hero of its army, another gate or tower the player owns).
/// </summary>
public class UnitMenuController : MonoBehaviour {
	public enum UnitMenuType {
		troop,
		hero,
		gate,
		tower
	}

	public GameObject panel;
	public Text nameText;
	public Text numText;
	public GameObject counterPanel;
	public CountTroopController countTroopController;
	public List<ChangeTroopHandler> changeButtons;
	private UnitV2 unit;
	private UnitMenuType menuType;
	/// <summary>
	/// Set in Awake, so getIns returns null before any menu has awoken.
	/// </summary>
	private static UnitMenuController ins;

	void Awake() {
		ins = this;
	}

	public static UnitMenuController getIns() {
		return ins;
	}

	public void show(bool show) {
		panel.SetActive(show);
	}

	public void setUnit(UnitV2 unit) {
		this.unit = unit;
		BattleTurnController controller = BattleTurnController.getIns();
		// The first matching check wins; anything else counts as a troop.
		if (unit.isHero()) {
			menuType = UnitMenuType.hero;
		} else if (unit.isGate()) {
			menuType = UnitMenuType.gate;
		} else if (unit.isTower()) {
			menuType = UnitMenuType.tower;
		} else {
			menuType = UnitMenuType.troop;
		}
		nameText.text = nameOf(unit.unitId);
		counterPanel.SetActive(menuType == UnitMenuType.troop && controller.battleDataAdapter.allowChangeUnitQuantity);
		countTroopController.setUnit(unit.unitId);
		List<int> others = replacements(controller);
		for (int i = 0; i < changeButtons.Count; i++) {
			// Buttons past the end of the replacement list get id 0 and are hidden; with three
			// buttons and one replacement, two are hidden.
			int newUnitId = i < others.Count ? others[i] : 0;
			changeButtons[i].setUnit(unit.unitId, newUnitId, menuType);
			changeButtons[i].gameObject.SetActive(newUnitId != 0);
			if (newUnitId != 0) {
				changeButtons[i].transform.Find("Text").GetComponent<Text>().text = nameOf(newUnitId);
			}
		}
		changeNum(true);
	}

	/// <summary>
	/// Shows how many units of the chosen troop's army stand on the field, of how many the player has.
	/// </summary>
	public void changeNum(bool increased) {
		if (unit == null || menuType != UnitMenuType.troop) {
			numText.text = string.Empty;
			return;
		}
		BattleTurnController controller = BattleTurnController.getIns();
		IBattleAdapter adapter = controller.battleDataAdapter;
		// Army types outside the four listed leave the cap at 0, so the text reads like 3/0.
		int max = 0;
		switch (unit.armyType) {
			case ArmyType.Infantry: max = adapter.infantryUnitMaxQuantity; break;
			case ArmyType.Supporter: max = adapter.supporterUnitMaxQuantity; break;
			case ArmyType.Skirmisher: max = adapter.skirmisherUnitMaxQuantity; break;
			case ArmyType.Cavalry: max = adapter.cavalryUnitMaxQuantity; break;
		}
		numText.text = controller.count(controller.playerSide, unit.armyType) + "/" + max;
	}

	List<int> replacements(BattleTurnController controller) {
		List<int> ids = new List<int>();
		if (menuType == UnitMenuType.troop) {
			ISFSObject units = controller.battleDataAdapter.playerUnits;
			foreach (string key in units.GetKeys()) {
				int id = int.Parse(key);
				// A troop qualifies when the player has more than zero of it, in the same army, of
				// another unit type.
				if (units.GetInt(key) > 0 && UnitManager.armyTypeOf(id) == unit.armyType && UnitManager.getType(id) != unit.unitTypeId) {
					ids.Add(id);
				}
			}
		} else if (menuType == UnitMenuType.hero) {
			foreach (string key in RuntimeCenterData.myheroesData.GetKeys()) {
				int id = int.Parse(key);
				// A hero already among the player's units on the field is left out.
				if (HeroManager.getArmyType(id) == HeroManager.getArmyType(unit.unitId) && controller.findFirstUnit(id, controller.myUnits) == null) {
					ids.Add(id);
				}
			}
		} else {
			ISFSObject buildings = BuildingManager.instance.myGateTowerData;
			// Gate building types are the fifties and tower types the sixties: type 53 gives 53 /
			// 10 = 5, a gate; the chosen unit's own type is skipped.
			int kind = menuType == UnitMenuType.gate ? 5 : 6;
			foreach (string key in buildings.GetKeys()) {
				int type = int.Parse(key);
				if (type / 10 == kind && type != unit.unitTypeId) {
					// The button carries the unit id for that type at the level the player owns.
					ids.Add(UnitManager.getID(type, buildings.GetSFSObject(key).GetInt("bl")));
				}
			}
		}
		return ids;
	}

	static string nameOf(int id) {
		BaseLanguageAdapter name;
		if (HeroManager.isHero(id)) {
			name = HeroNameResolver.resolve(id);
		} else if (id / 1000 == 5 || id / 1000 == 6) {
			return BuildingManager.getBuildingName(UnitManager.getType(id), 0);
		} else {
			name = UnitNameResolver.resolve(UnitManager.getNameID(id));
		}
		return name != null ? name.getText() : string.Empty;
	}
}
