/// <summary>
/// The dialog of an invasion land (type 5) on the world map.
/// </summary>
public class InvasionDialog : LandDialog {
}
