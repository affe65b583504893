/// <summary>
/// Notification of type warning, whose English text says rune capacity is too low.
/// </summary>
public class NotEnoughCapacityNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Not enough rune capacity";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
