/// <summary>
/// A warning notification whose English text tells the player the current platform is unsupported.
/// </summary>
public class UnsupportPlatformNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This platform is not supported";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
