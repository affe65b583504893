/// <summary>
/// Keeps part of the resources safe from raids.
/// </summary>
public class VaultV2 : BuildingV2 {
}
