/// <summary>
/// A warning-type notification saying that the account could not be connected.
/// </summary>
public class CannotConnectAccountNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Cannot Connect Account";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
