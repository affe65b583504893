/// <summary>
/// Warning-styled notification telling the player that a link code has expired.
/// </summary>
public class ExpiredLinkCodeNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Link code expired";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
