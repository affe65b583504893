/// <summary>
/// Gives the English text of the notification for a successful sign-in.
/// </summary>
public class SignInSuccesNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Signed in successfully";
	}
}
