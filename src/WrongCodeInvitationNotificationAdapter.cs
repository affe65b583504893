/// <summary>
/// Notification for a wrong invitation code, with English text and the warning type.
/// </summary>
public class WrongCodeInvitationNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Wrong invitation code";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
