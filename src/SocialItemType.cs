/// <summary>
/// A list of two social sites, Facebook and Reddit, as item kinds.
/// </summary>
public enum SocialItemType {
	Facebook,
	Reddit
}
