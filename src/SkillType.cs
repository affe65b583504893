/// <summary>
/// A unit's ordinary attack, or a hero's fury skill that runs in the fury turns.
/// </summary>
public enum SkillType {
	Atk,
	Fury
}
