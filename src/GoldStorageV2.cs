/// <summary>
/// Holds the gold the gold mines earn.
/// </summary>
public class GoldStorageV2 : BuildingV2 {
}
