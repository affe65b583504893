/// <summary>
/// Notification of type warning, whose English text says power stones are short.
/// </summary>
public class NotEnoughPowerStoneNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Not enough power stones";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
