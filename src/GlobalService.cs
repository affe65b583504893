using Sfs2X.Entities.Data;

/// <summary>
/// The game's requests to its server. Each sends the command that its answer comes back as; the
/// answers are handled by the controllers that listen for them.
/// </summary>
public class GlobalService {

	private static void send(string cmd) {
		SmartFoxConnection.send(cmd, SFSObject.NewInstance());
	}

	// Home data asked for at setup; SplashSceneController stores the answers.
	public static void getHomeBuildings() {
		send("bg");
	}

	public static void getHomeUnits() {
		send("ug");
	}

	public static void getHomeElites() {
		send("eliteget");
	}

	public static void getHomeSpells() {
		send("sg");
	}

	public static void getHomeHeroes() {
		send("heroGet");
	}

	/// <summary>
	/// Matches the player's lands on the world map; the splash asks for the map once it is done.
	/// </summary>
	public static void matchmakingLand() {
		send("landmatchmaking");
	}

	public static void getWorldMap() {
		send("wg");
	}

	public static void getAchievement() {
		send("ag");
	}

	public static void changeNickname(string nickname) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("n", nickname);
		SmartFoxConnection.send("change_nickname", o);
	}

	/// <summary>
	/// Puts the unit of type unitType in building bId (a warship or defence camp).
	/// </summary>
	public static void changeUnit(int bId, int unitType) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("bi", bId);
		o.PutInt("uti", unitType);
		SmartFoxConnection.send("uchange", o);
	}

	/// <summary>
	/// Sets the runes placed on a troop, tower or gate type: the whole list, by rune uuid.
	/// </summary>
	public static void runeUnitAdd(string[] runeIds, int unitType, int runeClass) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfStringArray("uuids", runeIds);
		o.PutInt("uti", unitType);
		o.PutInt(GameDefine.Rune.R_CLASS_INT, runeClass);
		SmartFoxConnection.send("runeUnitAdd", o);
	}

	public static void campaignScout(int landId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("land_id", landId);
		SmartFoxConnection.send("camp_scout_battle", o);
	}

	public static void warScout(int landId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("land_id", landId);
		SmartFoxConnection.send("war_scout_battle", o);
	}

	public static void getSingleArenaLeaderboard() {
		send("as_leaderboard");
	}

	public static void battleEndSingleArena(int landId, int battleType, int difficult) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("land_id", landId);
		o.PutInt("battle_type", battleType);
		o.PutInt("difficult", difficult);
		SmartFoxConnection.send("battleEnd", o);
	}

	public static void getLeaderBoardPlayer() {
		send("top50");
	}

	public static void getTopLevelPlayer() {
		send("top_lv");
	}

	public static void getTopClan() {
		send("top_clan");
	}

	/// <summary>
	/// Asks how long until serverEndTime; the answer carries requestId back with "remain_time".
	/// </summary>
	public static void getRemainTime(string requestId, long serverEndTime) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("request_id", requestId);
		o.PutLong("end_t", serverEndTime);
		SmartFoxConnection.send("get_remain_time", o);
	}

	/// <summary>
	/// One page of the world chat history: bucket 0 is the latest, -1 the one before.
	/// </summary>
	public static void getWorldchat(int bucket, int limit) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("b", bucket);
		o.PutInt("limit", limit);
		SmartFoxConnection.send("get_world_chat_messages", o);
	}

	public static void sendGlobalChat(string message) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("m", message);
		SmartFoxConnection.send("global_chat", o);
	}

	/// <summary>
	/// Posts the clan's invitation to the world chat, with the clan tag so that readers can join.
	/// </summary>
	public static void sendMyClanCreateToGlobal(string message, string clanTag) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("m", message);
		o.PutUtfString("ts", clanTag);
		SmartFoxConnection.send("global_chat", o);
	}

	public static void sendClanChat(string message) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("m", message);
		SmartFoxConnection.send("clan_chat", o);
	}

	public static void clanJoin(string clanTag) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("ts", clanTag);
		SmartFoxConnection.send("clanJoin", o);
	}

	/// <summary>
	/// Founds a clan led by the player: name, description, logo, entry type, and the level and VP
	/// that joining needs.
	/// </summary>
	public static void clanCreate(string name, string description, int logo, int type, int requireLv, int requireVp) {
		SmartFoxConnection.send("clanCreate", clanInfo(name, description, logo, type, requireLv, requireVp));
	}

	public static void clanEdit(string name, string description, int logo, int type, int requireLv, int requireVp) {
		SmartFoxConnection.send("clanEdit", clanInfo(name, description, logo, type, requireLv, requireVp));
	}

	private static ISFSObject clanInfo(string name, string description, int logo, int type, int requireLv, int requireVp) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("ns", name);
		o.PutUtfString("ds", description);
		o.PutInt("li", logo);
		o.PutInt("ti", type);
		o.PutInt("required_lv", requireLv);
		o.PutInt("required_vp", requireVp);
		return o;
	}

	/// <summary>
	/// Takes the member out of the player's clan (a kick when it is another member).
	/// </summary>
	public static void clanLeave(string memberTag) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("u", memberTag);
		SmartFoxConnection.send("clanLeave", o);
	}

	/// <summary>
	/// Gives the member the role (9 leader, 8 vice leader, 1 member); the answer names the
	/// member ("u") and the role.
	/// </summary>
	public static void getClanPromoteMember(ClanMember member, int newRole) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("u", member.memberTag);
		o.PutInt("role", newRole);
		SmartFoxConnection.send("clanPromote", o);
	}

	/// <summary>
	/// The members of a clan; the answer carries the clan tag back in "ts".
	/// </summary>
	public static void clanMember(string clanTag) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("ts", clanTag);
		SmartFoxConnection.send("clan_get_members", o);
	}

	/// <summary>
	/// Collects the reward of the mail sent at upTime.
	/// </summary>
	public static void receiveInboxReward(long upTime) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutLong("up_time", upTime);
		SmartFoxConnection.send("inbox_reward_receive", o);
	}

	/// <summary>
	/// Links the account to the id the player has on a game service (type "gg" or "gc", as at login).
	/// </summary>
	public static void connectAccount(string type, string id) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("type", type);
		o.PutUtfString("id", id);
		SmartFoxConnection.send("connect_account", o);
	}

	public static void getLinkCode() {
		send("get_link_device_code");
	}

	public static void sendLinkCode(string code) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("link_device_code", code);
		SmartFoxConnection.send("link_device", o);
	}

	public static void mergeOldiOS(int level) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("lv", level);
		SmartFoxConnection.send("merge_old_ios", o);
	}
}
