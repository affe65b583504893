/// <summary>
/// The forge: upgrades one hero item at a time; its level is the highest rare an item can reach.
/// </summary>
public class ForgeV2 : BuildingV2 {
}
