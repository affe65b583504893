/// <summary>
/// The dialog of a ruins land (type 7) on the world map.
/// </summary>
public class RuinsDialog : LandDialog {
}
