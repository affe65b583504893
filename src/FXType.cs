/// <summary>
/// The visual effects a unit shows: hits, misses, shields, buffs and spells.
/// </summary>
public enum FXType {
	HitDamage,
	Miss,
	PhysicShield,
	MagicalDamageBarrier,
	AttackUp,
	AtkDown,
	CurseSmoke,
	Lightning
}
