/// <summary>
/// Says at which castle level a tower or gate unlocks.
/// </summary>
public class NoteCastleLvUnlock : BaseLanguageAdapter {
	private int level;

	public NoteCastleLvUnlock(int level) {
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("Unlocks at Castle level {0}", level);
	}
}
