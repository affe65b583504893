/// <summary>
/// Carries the spells into battle.
/// </summary>
public class GunshipV2 : BuildingV2 {
}
