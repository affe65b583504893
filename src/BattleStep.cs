/// <summary>
/// The phases of a battle scene: the player reviews the field and the formation, the fight is
/// calculated turn by turn, a spell is being aimed, then the battle is over or left.
/// </summary>
public enum BattleStep {
	UserReview,
	BeingCalc,
	UseSpell,
	Retreat,
	End
}
