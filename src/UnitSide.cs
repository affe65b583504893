/// <summary>
/// The half of the battlefield a unit stands on: the attacker on the left, the defender on the right.
/// </summary>
public enum UnitSide {
	Left,
	Right
}
