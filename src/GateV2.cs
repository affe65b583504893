/// <summary>
/// The wall's gate: one of the gates unlocked stands at a time, and the gate dialog swaps it.
/// </summary>
public class GateV2 : BuildingV2 {
}
