/// <summary>
/// Notification that invitation codes are for new players only, marked with the warning type.
/// </summary>
public class YouAreNotNewUserNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Invitation codes are for new players only";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
