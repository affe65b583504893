/// <summary>
/// A clan's entry type ("ti"): anyone may join an open clan; nobody joins a collaborative one from
/// the clan list.
/// </summary>
public enum ClanTypeEnum {
	Open = 1,
	Collaborative = 3
}
