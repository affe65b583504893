/// <summary>
/// Shown when no video ad could be loaded, which mostly means the device is offline.
/// </summary>
public class CheckConnectionNotify : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "No video available. Please check your internet connection";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
