/// <summary>
/// Warning-styled notification telling the player that the food storage is full.
/// </summary>
public class FoodStorageFullNotificationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "Food storage is full";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
