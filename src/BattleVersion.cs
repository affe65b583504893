/// <summary>
/// The version of the battle rules a replay was recorded with; the server keeps replays by version.
/// </summary>
public static class BattleVersion {
	public const int BATTLE_VERSION = 1;
}
