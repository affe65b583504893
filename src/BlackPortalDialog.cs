/// <summary>
/// The dialog of a dark portal land (type 4) on the world map.
/// </summary>
public class BlackPortalDialog : LandDialog {
}
