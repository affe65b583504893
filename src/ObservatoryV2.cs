/// <summary>
/// The radar: its level opens regions of the world map.
/// </summary>
public class ObservatoryV2 : BuildingV2 {
}
