/// <summary>
/// Notification for an invalid link code, marked with the warning type.
/// </summary>
public class WrongLinkCodeNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Invalid link code";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
