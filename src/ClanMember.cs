using Sfs2X.Entities.Data;

/// <summary>
/// One member of a clan, as clan_get_members lists it: "u" tag, "n" nickname, "xp", "vp", "role"
/// (9 leader, 8 vice leader, 1 member, 0 the lowest), "is_online", "last_login" (ms), and the
/// attacks left in the campaign ("camp_turn") and the clan war ("war_turn").
/// </summary>
public class ClanMember {
	public string memberTag;
	public string memberName;
	public int memberXP;
	public int memberVP;
	public int memberRole;
	public bool IsOnline;
	public long memberLastLoginTime;
	public int memberTurn;
	public int warTurn;
	/// <summary>
	/// The scroll the member gave, summed from the clan's scroll log.
	/// </summary>
	public string memberScroll = "0";

	public ClanMember(ISFSObject o) {
		memberTag = o.GetUtfString("u");
		memberName = o.GetUtfString("n");
		memberXP = o.GetInt("xp");
		memberVP = o.GetInt("vp");
		memberRole = o.GetInt("role");
		IsOnline = o.GetBool("is_online");
		memberLastLoginTime = o.GetLong("last_login");
		memberTurn = o.GetInt("camp_turn");
		warTurn = o.GetInt("war_turn");
	}

	public bool IsItMe {
		get { return memberTag == SmartFoxConnection.playerTag; }
	}

	public void updateScroll(int scroll) {
		memberScroll = scroll.ToString();
	}
}
