/// <summary>
/// English notification text that asks the player to wait a second.
/// </summary>
public class WaitingASecondNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Please wait a second";
	}
}
