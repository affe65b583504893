/// <summary>
/// What the end-battle dialog opens after the result: nothing, or the panel of what the win unlocked.
/// </summary>
public enum BattleUnlockType {
	None,
	UnlockHero,
	UnlockSpell,
	UnlockUnit,
	UnlockChest
}
