/// <summary>
/// A warning-type notification telling the player that the chosen land is already under attack.
/// </summary>
public class CampaignLandIsAttackingNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This land is already being attacked";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
