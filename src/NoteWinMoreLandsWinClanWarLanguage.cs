/// <summary>
/// Language adapter whose English text states that holding more lands wins the war.
/// </summary>
public class NoteWinMoreLandsWinClanWarLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Win more lands to win the clan war";
	}
}
