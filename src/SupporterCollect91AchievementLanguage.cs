using System;

/// <summary>
/// Goal text of an achievement line; the count is formatted when built, like the other
/// achievement goals.
/// </summary>
public class SupporterCollect91AchievementLanguage : BaseLanguageAdapter {
	private string num;

	public SupporterCollect91AchievementLanguage(int num) {
		this.num = GameUtils.formatNumber(num);
	}

	protected override string getEnglishText() {
		return String.Format("Train {0} supporter troops", num);
	}
}
