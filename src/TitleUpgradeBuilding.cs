/// <summary>
/// Title of a building's upgrade dialog: the building and the level it goes to.
/// </summary>
public class TitleUpgradeBuilding : BaseLanguageAdapter {
	private string name;
	private int level;

	public TitleUpgradeBuilding(string name, int level) {
		this.name = name;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("Upgrade {0} To Level {1}", name, level);
	}
}
