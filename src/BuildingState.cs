/// <summary>
/// What a building is busy with: its own upgrade, or the unit, spell or rune it works on.
/// </summary>
public enum BuildingState {
	Normal,
	UpgradingBuilding,
	UpgradingUnit,
	UpgradingSpell,
	SummoningRune
}
