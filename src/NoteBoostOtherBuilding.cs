/// <summary>
/// Offers to finish the upgrade of another building now, to free its builder.
/// </summary>
public class NoteBoostOtherBuilding : BaseLanguageAdapter {
	private string name;

	public NoteBoostOtherBuilding(string name) {
		this.name = name;
	}

	protected override string getEnglishText() {
		return string.Format("Finish upgrading {0} now to free its builder?", name);
	}
}
