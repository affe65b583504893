/// <summary>
/// The states of a unit's animator, played by name.
/// </summary>
public enum UnitV2AnimState {
	Idle,
	AimAnim,
	AttackAnim,
	AttackSkillAnim,
	Attack,
	Attack2,
	Attack3,
	underatk,
	Die,
	Die1,
	Die2
}
