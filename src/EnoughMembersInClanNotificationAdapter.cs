/// <summary>
/// Warning-styled notification telling the player that their clan is full.
/// </summary>
public class EnoughMembersInClanNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Your clan is full";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
