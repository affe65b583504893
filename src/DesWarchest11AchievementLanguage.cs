using System;

/// <summary>
/// Goal text of an achievement line; the count is formatted when built, like the other
/// achievement goals.
/// </summary>
public class DesWarchest11AchievementLanguage : BaseLanguageAdapter {
	private string num;

	public DesWarchest11AchievementLanguage(int num) {
		this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText() {
		return String.Format("Open {0} chests", num);
	}
}
