/// <summary>
/// The army type of a unit id (UnitManager.getArmyType) as the warships and garrisons group it.
/// </summary>
public enum BATTLE_UNIT_TYPE {
	INFANTRY = 1,
	ARCHER = 2,
	SUPPORTER = 3,
	TANK = 4
}
