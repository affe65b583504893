/// <summary>
/// A warning that a blocked land can't be taken until a land next to it is.
/// </summary>
public class CampaignLandBlockNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This land is blocked. Take a land next to it first";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
