/// <summary>
/// Tells the academy level that the next level of a troop or spell needs.
/// </summary>
public class RequiredAcademyLevel : BaseNotificationAdapter {
	private int level;

	public RequiredAcademyLevel(int level) {
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("Requires Academy level {0}", level);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
