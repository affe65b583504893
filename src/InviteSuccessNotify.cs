/// <summary>
/// Notification adapter whose English text confirms that an invitation went out.
/// </summary>
public class InviteSuccessNotify : BaseNotificationAdapter {
	protected override string getEnglishText() {
		return "Your invitation was sent";
	}
}
