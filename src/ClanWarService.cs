using Sfs2X.Entities.Data;

/// <summary>
/// The clan war's requests; ClanWarController hears their answers.
/// </summary>
public class ClanWarService {
	public static void startClanWar() {
		SmartFoxConnection.send("start_clan_war", SFSObject.NewInstance());
	}

	/// <summary>
	/// Sets the player's defence in the war: the pattern, the troops that defend, and the scrolls
	/// it costs.
	/// </summary>
	public static void submitDefPattern(int patternId, int[] troops, int scroll) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("pattern_id", patternId);
		o.PutIntArray("troops", troops);
		o.PutInt("scroll", scroll);
		SmartFoxConnection.send("submit_def_pattern", o);
	}
}
