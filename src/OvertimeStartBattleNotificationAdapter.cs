/// <summary>
/// The server's answer when the time to start this battle is over; the player's name leads the text.
/// </summary>
public class OvertimeStartBattleNotificationAdapter : BaseNotificationAdapter {
	private string playerName;

	public OvertimeStartBattleNotificationAdapter(string playerName) {
		this.playerName = playerName;
	}

	protected override string getEnglishText() {
		return string.Format("{0}, the time to start this battle is over", playerName);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
