/// <summary>
/// Supplies "Victory Reward" as this adapter's English text through getEnglishText.
/// </summary>
public class VictoryRewardLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Victory Reward";
	}
}
