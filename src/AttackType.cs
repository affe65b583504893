/// <summary>
/// How a blow is dealt: in close combat or from afar (a shot, a projectile, a spell).
/// </summary>
public enum AttackType {
	Melee,
	Ranged
}
