using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The warship of the battle HUD: how much of the army's room the player's troops on the field take.
/// </summary>
public class WarShipController : MonoBehaviour {
	public Text sizeText;
	public bool isActive;
	private static WarShipController ins;

	void Awake() {
		ins = this;
	}

	public static WarShipController getIns() {
		return ins;
	}

	public void init() {
		BattleTurnController controller = BattleTurnController.getIns();
		int size = 0;
		foreach (UnitV2 unit in controller.myUnits) {
			if (unit.isUnit()) {
				size += UnitManager.getUnitSize(unit.unitId);
			}
		}
		sizeText.text = size + "/" + UnitTotal.getCapacity(true);
	}
}
