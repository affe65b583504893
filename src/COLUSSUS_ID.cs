/// <summary>
/// The rune towers' building ids (building type 10): the defensive one holds defence runes.
/// </summary>
public enum COLUSSUS_ID {
	DEF = 101,
	ATK = 102
}
