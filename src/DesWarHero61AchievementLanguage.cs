using System;

/// <summary>
/// Goal text of an achievement line; the count is formatted when built, like the other
/// achievement goals.
/// </summary>
public class DesWarHero61AchievementLanguage : BaseLanguageAdapter {
	private string num;

	public DesWarHero61AchievementLanguage(int num) {
		this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText() {
		return String.Format("Kill {0} enemy troops", num);
	}
}
