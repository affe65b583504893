/// <summary>
/// A warning shown when two devices share a login type, advising sign-in to one account on both.
/// </summary>
public class TheSameLoginTypeNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Both devices use the same login type. Sign in to the same account on both devices instead";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
