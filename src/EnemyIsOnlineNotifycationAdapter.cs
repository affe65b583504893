/// <summary>
/// Warning-styled notification that revenge must wait because the enemy is online now.
/// </summary>
public class EnemyIsOnlineNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "The enemy is online now. Try your revenge later";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
