/// <summary>
/// Title of the castle's info dialog, with the castle's level at the time of the call.
/// </summary>
public class TitleCastleInfo : BaseLanguageAdapter {
	private BuildingV2 b;

	public TitleCastleInfo(BuildingV2 b) {
		this.b = b;
	}

	protected override string getEnglishText() {
		return string.Format("Castle Level {0}", b.level);
	}
}
