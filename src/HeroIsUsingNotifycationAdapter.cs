/// <summary>
/// Warning that HeroInfoDialog shows when isHeroUsing refuses the chosen hero, instead of sending
/// the change.
/// </summary>
public class HeroIsUsingNotifycationAdapter : BaseNotificationAdapter {

	protected override string getEnglishText() {
		return "This hero is in use";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
