/// <summary>
/// Asks whether to finish a building's upgrade to a level now.
/// </summary>
public class NoteInstantBuilding : BaseLanguageAdapter {
	private string name;
	private int level;

	public NoteInstantBuilding(string name, int level) {
		this.name = name;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("Finish upgrading {0} to level {1} now?", name, level);
	}
}
