/// <summary>
/// Offers to finish the rune that a rune tower is summoning now.
/// </summary>
public class NoteBoostRuneSummon : BaseLanguageAdapter {
	private string name;

	public NoteBoostRuneSummon(string name) {
		this.name = name;
	}

	protected override string getEnglishText() {
		return string.Format("{0} is summoning a rune. Finish it now?", name);
	}
}
