/// <summary>
/// Names an upgraded hero item and its new level: "Sword" and 3 give "Sword upgraded to level 3".
/// </summary>
public class HeroItemUpgradeCompleteNotificationAdapter : BaseNotificationAdapter {
	private string itemName;
	private int level;

	public HeroItemUpgradeCompleteNotificationAdapter(string itemName, int level) {
		this.itemName = itemName;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("{0} upgraded to level {1}", itemName, level);
	}
}
