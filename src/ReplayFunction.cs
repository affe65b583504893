/// <summary>
/// The list a saved replay belongs to ("f" of save_replay and get_replay): the world map defence log.
/// </summary>
public enum ReplayFunction {
	WorldMap = 0
}
