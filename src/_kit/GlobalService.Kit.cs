// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real member is written in GlobalService.cs.
public partial class GlobalService {
	public static void getClanPromoteMember(ClanMember p0, int p1) { }
}
