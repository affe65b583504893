/// <summary>
/// The branch of a troop. The number is the one UnitManager.getArmyType derives from an id
/// (unit id / 1000, hero id / 100): supporters are the 2xxx units, cavalry the 4xxx ones.
/// </summary>
public enum ArmyType {
	None = 0,
	Infantry = 1,
	Supporter = 2,
	Skirmisher = 3,
	Cavalry = 4,
	Building = 5
}
