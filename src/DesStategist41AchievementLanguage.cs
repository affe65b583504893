using System;

/// <summary>
/// Goal text of an achievement line; the count is formatted when built, like the other
/// achievement goals.
/// </summary>
public class DesStategist41AchievementLanguage : BaseLanguageAdapter {
	private string num;

	public DesStategist41AchievementLanguage(int num) {
		this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText() {
		return String.Format("Win {0} defense battles", num);
	}
}
