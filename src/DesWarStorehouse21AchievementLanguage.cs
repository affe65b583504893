using System;

/// <summary>
/// Goal text of an achievement line; the count is formatted when built, like the other
/// achievement goals.
/// </summary>
public class DesWarStorehouse21AchievementLanguage : BaseLanguageAdapter {
	private string num;

	public DesWarStorehouse21AchievementLanguage(int num) {
		this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText() {
		return String.Format("Unlock {0} troop types", num);
	}
}
