/// <summary>
/// A notification that a building finished upgrading, naming it and its level, e.g. "Tower upgraded
/// to level 3".
/// </summary>
public class BuildingUpgradedCompleteNotifycationAdapter : BaseNotificationAdapter {
	private string buildingName;
	private int level;

	public BuildingUpgradedCompleteNotifycationAdapter(string buildingName, int level) {
		this.buildingName = buildingName;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("{0} upgraded to level {1}", buildingName, level);
	}
}
