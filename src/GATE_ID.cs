/// <summary>
/// The wall gates' building ids (building type 5).
/// </summary>
public enum GATE_ID {
	GATE_STELL = 51,
	GATE_THORN = 52,
	GATE_MAGIC = 53,
	GATE_WONDER = 54
}
