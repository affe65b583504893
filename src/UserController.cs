using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

/// <summary>
/// Reads a player's values from the user's variables. A variable keeps the key the game uses for
/// the value elsewhere (n, ts, xp and vp as in the user data, g, f, d and ps as in the rewards);
/// a value with no such key has a plain name. A missing variable, or no user, reads as 0, an empty
/// string, false or an empty object.
/// </summary>
public static class UserController {
	private const string NICKNAME = "n";
	private const string CLAN_TAG = "ts";
	private const string XP = "xp";
	private const string VP = "vp";
	private const string GOLD = "g";
	private const string FOOD = "f";
	private const string DIAMOND = "d";
	private const string POWER_STONE = "ps";
	private const string GOLD_QUOTA = "gold_quota";
	private const string FOOD_QUOTA = "food_quota";
	private const string GEMS = "gems";
	private const string MATERIALS = "materials";
	private const string ROLE = "role";
	private const string BUILDER = "builder";
	private const string AUTO_REINFORCE = "auto_reinforce";

	public static string getUserNickname(User user) {
		UserVariable v = getVariable(user, NICKNAME);
		return v == null ? string.Empty : v.GetStringValue();
	}

	public static string getUserClanTag(User user) {
		UserVariable v = getVariable(user, CLAN_TAG);
		return v == null ? string.Empty : v.GetStringValue();
	}

	public static int getUserXP(User user) {
		return getInt(user, XP);
	}

	/// <summary>The level object: "lv", the level that the user's xp reaches, and "xp".</summary>
	public static ISFSObject getUserLevel(User user) {
		int xp = getUserXP(user);
		ISFSObject level = SFSObject.NewInstance();
		level.PutInt("lv", convert2Lv(xp));
		level.PutInt("xp", xp);
		return level;
	}

	/// <summary>
	/// The highest level of the USER_LEVEL master data whose "xp" (the xp that reaches it) is at
	/// most xp. Level 1 while the table is not loaded.
	/// </summary>
	public static int convert2Lv(int xp) {
		ISFSObject levels = MasterDataController.static_getMasterData(MasterDataFiles.USER_LEVEL);
		int lv = 1;
		if (levels == null) {
			return lv;
		}
		foreach (string key in levels.GetKeys()) {
			int level = int.Parse(key);
			if (level > lv && levels.GetSFSObject(key).GetInt("xp") <= xp) {
				lv = level;
			}
		}
		return lv;
	}

	public static int getUserVP(User user) {
		return getInt(user, VP);
	}

	public static int getUserGold(User user) {
		return getInt(user, GOLD);
	}

	public static int getUserGoldQuota(User user) {
		return getInt(user, GOLD_QUOTA);
	}

	public static int getUserFood(User user) {
		return getInt(user, FOOD);
	}

	public static int getUserFoodQuota(User user) {
		return getInt(user, FOOD_QUOTA);
	}

	public static int getUserDiamond(User user) {
		return getInt(user, DIAMOND);
	}

	public static int getUserPowerStone(User user) {
		return getInt(user, POWER_STONE);
	}

	/// <summary>Gem count by gem type.</summary>
	public static ISFSObject getUserGems(User user) {
		return getObject(user, GEMS);
	}

	/// <summary>Material count by material id.</summary>
	public static ISFSObject getUserMaterials(User user) {
		return getObject(user, MATERIALS);
	}

	/// <summary>The clan role: 9 leader, 8 vice leader, 1 member, 0 the lowest.</summary>
	public static int getUserRole(User user) {
		return getInt(user, ROLE);
	}

	public static bool hasUserBuilder(User user) {
		UserVariable v = getVariable(user, BUILDER);
		return v != null && v.GetBoolValue();
	}

	public static bool getAutoReinforceBool(User user) {
		UserVariable v = getVariable(user, AUTO_REINFORCE);
		return v != null && v.GetBoolValue();
	}

	private static int getInt(User user, string name) {
		UserVariable v = getVariable(user, name);
		return v == null ? 0 : v.GetIntValue();
	}

	private static ISFSObject getObject(User user, string name) {
		UserVariable v = getVariable(user, name);
		return v == null ? SFSObject.NewInstance() : v.GetSFSObjectValue();
	}

	private static UserVariable getVariable(User user, string name) {
		if (user == null) {
			return null;
		}
		UserVariable v = user.GetVariable(name);
		return v == null || v.IsNull() ? null : v;
	}
}
