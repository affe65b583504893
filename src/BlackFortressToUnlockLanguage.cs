/// <summary>
/// Supplies, as its English text, the message that defeating the Black Fortress unlocks something.
/// </summary>
public class BlackFortressToUnlockLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Defeat the Black Fortress to unlock";
	}
}
