/// <summary>
/// Supplies the English label word for a reward.
/// </summary>
public class RewardLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Reward";
	}
}
