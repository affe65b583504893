/// <summary>
/// Notification text saying that an elite unit of the given name and level has been summoned.
/// </summary>
public class CreateEliteCompleteNotificationAdapter : BaseNotificationAdapter {
	private string unitName;
	private int level;

	public CreateEliteCompleteNotificationAdapter(string unitName, int level) {
		this.unitName = unitName;
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("{0} level {1} summoned", unitName, level);
	}
}
