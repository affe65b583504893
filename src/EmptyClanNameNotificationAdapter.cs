/// <summary>
/// Warning-styled notification asking the player to enter a valid clan name or tag.
/// </summary>
public class EmptyClanNameNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Please enter a valid clan name or clan tag";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
