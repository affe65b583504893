/// <summary>
/// The class of a rune ("r_class"): attack runes strengthen the attacking troops, defence runes the defending troops, towers and gates.
/// </summary>
public enum RuneClass {
	Attack = 1,
	Defense = 2
}
