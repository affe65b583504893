using System.Collections.Generic;

/// <summary>
/// Orders a side's units front to back: the gate, infantry, cavalry, skirmishers, supporters, then
/// the towers; heroes lead their army, and units of one kind keep the order they were spawned in.
/// </summary>
public static class UnitSort {
	public static void sort(List<UnitV2> units) {
		units.Sort(compare);
	}

	static int compare(UnitV2 a, UnitV2 b) {
		int c = rank(a).CompareTo(rank(b));
		if (c == 0) c = (b.isHero() ? 1 : 0).CompareTo(a.isHero() ? 1 : 0);
		if (c == 0) c = a.unitId.CompareTo(b.unitId);
		return c != 0 ? c : a.spawnIndex.CompareTo(b.spawnIndex);
	}

	static int rank(UnitV2 unit) {
		if (unit.isGate()) return 0;
		if (unit.isTower()) return 9;
		switch (unit.armyType) {
			case ArmyType.Infantry: return 1;
			case ArmyType.Cavalry: return 2;
			case ArmyType.Skirmisher: return 3;
			case ArmyType.Supporter: return 4;
		}
		return 5;
	}
}
