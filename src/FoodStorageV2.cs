/// <summary>
/// Holds the food the fields grow.
/// </summary>
public class FoodStorageV2 : BuildingV2 {
}
