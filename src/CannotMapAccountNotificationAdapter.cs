/// <summary>
/// A warning-type notification saying that this account could not be linked.
/// </summary>
public class CannotMapAccountNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Cannot link this account";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
