/// <summary>
/// Says which headquarters level joining a clan needs.
/// </summary>
public class ClanRequireHQAdapter : BaseNotificationAdapter {
	private int level;

	public ClanRequireHQAdapter(int level) {
		this.level = level;
	}

	protected override string getEnglishText() {
		return string.Format("Headquarters level {0} required", level);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
