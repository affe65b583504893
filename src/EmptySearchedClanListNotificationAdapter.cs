/// <summary>
/// Notification telling the player that a clan search found nothing.
/// </summary>
public class EmptySearchedClanListNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "No clan found";
	}
}
