using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// Prices the reinforcement of the casualties not queued yet: the gold of their training, the part
/// the player's gold pays and the diamonds for the rest. With no army type it prices all four.
/// </summary>
public class UnitPriceCalculator {
	/// <summary>
	/// The units priced, one a casualty, to be queued.
	/// </summary>
	public List<ReinforcementObject> units = new List<ReinforcementObject>();
	private int totalGolds;
	private int userGold;

	public UnitPriceCalculator() {
		for (int i = 1; i <= 4; i++) {
			add((ArmyType)i);
		}
		userGold = SmartFoxConnection.gold;
	}

	public UnitPriceCalculator(ArmyType armyType) {
		add(armyType);
		userGold = SmartFoxConnection.gold;
	}

	private void add(ArmyType armyType) {
		ISFSObject casualties = ReinforcementController.instance.casualties.getCasuatlyByArmyType(armyType);
		foreach (string key in casualties.GetKeys()) {
			int unitType = int.Parse(key);
			int left = casualties.GetInt(key) - ReinforcementController.instance.reinforceList.countUnitInQueue(unitType);
			for (int i = 0; i < left; i++) {
				units.Add(ReinforcementObject.NewInstance(unitType, true));
				totalGolds += UnitManager.instance.getTrainCostUnitType(unitType);
			}
		}
	}

	public int getTotalGolds() {
		return totalGolds;
	}

	public int getMissingGold() {
		return totalGolds > userGold ? totalGolds - userGold : 0;
	}

	/// <summary>
	/// The gold the player pays: all of it when short.
	/// </summary>
	public int getGoldFee() {
		return totalGolds - getMissingGold();
	}

	public int getDiamonds() {
		int missingGold = getMissingGold();
		return missingGold > 0 ? GameUtils.exchangeGold2Diamond(missingGold) : 0;
	}
}
