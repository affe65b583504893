/// <summary>
/// The dialog of a sky pirate portal land (type 6), the expedition, on the world map.
/// </summary>
public class ExpeditionDialog : LandDialog {
}
