/// <summary>
/// The kind of a recommended upgrade.
/// </summary>
public enum RecommendType {
	building,
	unit,
	spell,
	heroitem
}
