/// <summary>
/// Notification of type warning, whose English text says gems are short.
/// </summary>
public class NotEnoughGemsNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Not enough gems";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
