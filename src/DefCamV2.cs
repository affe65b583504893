/// <summary>
/// A garrison: the defence troops of one family.
/// </summary>
public class DefCamV2 : BuildingV2 {
}
