/// <summary>
/// What the local player is doing about a clan while a request is under way.
/// </summary>
public enum ClanPlayerState {
	None,
	CreatingClan,
	JoiningClan
}
