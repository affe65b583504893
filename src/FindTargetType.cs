/// <summary>
/// How FindTargetController picks targets: the enemies in the attacker's row from the front, the
/// enemies with the most starting hp, or one enemy at random.
/// </summary>
public enum FindTargetType {
	CavalryAttack,
	FindBestInitHPTarget,
	FindRandomTarget
}
