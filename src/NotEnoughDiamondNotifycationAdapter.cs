/// <summary>
/// Notification of type warning, whose English text says the player lacks diamonds.
/// </summary>
public class NotEnoughDiamondNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Not enough diamonds";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
