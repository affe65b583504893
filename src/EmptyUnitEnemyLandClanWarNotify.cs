/// <summary>
/// The server's answer to a scout of a land that has no troops left to fight.
/// </summary>
public class EmptyUnitEnemyLandClanWarNotify : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This land has no troops left to fight";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
