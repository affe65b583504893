using Sfs2X.Entities.Data;

/// <summary>
/// Battle and game constants, read from the BATTLE_CONSTANT master data: one entry per constant,
/// its name as the key and its number as the value. A missing constant is tracked and reads as 0.
/// </summary>
public static class BattleConstant {
	public static readonly string loginPassword = string.Empty;

	public static int getInt(string key) {
		ISFSObject constants = find(key);
		return constants == null ? 0 : constants.GetInt(key);
	}

	public static float getFloat(string key) {
		ISFSObject constants = find(key);
		return constants == null ? 0f : constants.GetFloat(key);
	}

	public static long getLong(string key) {
		ISFSObject constants = find(key);
		return constants == null ? 0L : constants.GetLong(key);
	}

	/// <summary>The constants when they hold the key, else null after tracking the key.</summary>
	private static ISFSObject find(string key) {
		ISFSObject constants = MasterDataController.static_getMasterData(MasterDataFiles.BATTLE_CONSTANT);
		if (constants == null || constants.IsNull(key)) {
			new BattleContstantErrorTracking(key).tracking();
			return null;
		}
		return constants;
	}
}
