/// <summary>
/// English question asking the player to confirm removing a rune.
/// </summary>
public class DoYouWantRemoveRune : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Do you want to remove this rune?";
	}
}
