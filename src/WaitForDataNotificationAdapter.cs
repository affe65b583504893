/// <summary>
/// English notification text asking the player to wait for the previous payment.
/// </summary>
public class WaitForDataNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Please wait while the previous payment is processed";
	}
}
