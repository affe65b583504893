/// <summary>
/// A warning-type notification for a sign-in refused because the account is already linked to
/// another village.
/// </summary>
public class SignInFailIsMapNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Sign in failed: this account is already linked to another village";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
