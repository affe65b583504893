/// <summary>
/// A warning that a unit is upgrading; the academy boost dialog also uses its text as its title.
/// </summary>
public class UnitIsUpgradingNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This unit is upgrading";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
