/// <summary>
/// A message that a unit finished upgrading, filled from the constructor's name and level: name X
/// with level 3 reads "X upgraded to level 3".
/// </summary>
public class UpgradeUnitCompleteNotifycationAdapter : BaseNotificationAdapter {
	private string unitName;
	private int level;

	public UpgradeUnitCompleteNotifycationAdapter(string unitName, int level) {
		this.unitName = unitName;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("{0} upgraded to level {1}", unitName, level);
	}
}
