/// <summary>
/// Where the clan info panel goes back to.
/// </summary>
public enum ClanComebackTab {
	ChatDialog,
	SearchClan,
	TopClan,
	TopPlayer
}
