/// <summary>
/// Tells that no more units of an army type can join the battle.
/// </summary>
public class UnitGainedMaxQuantityNotifycation : BaseNotificationAdapter {
	/// <summary>
	/// Set only by the constructor, it decides which army name armyName puts into the message.
	/// </summary>
	private ArmyType armyType;

	public UnitGainedMaxQuantityNotifycation(ArmyType armyType) {
		this.armyType = armyType;
	}

	protected override string getEnglishText() {
		return string.Format("{0} units are at their maximum quantity", armyName().getText());
	}

	/// <summary>
	/// Any army type that no case matches, Infantry and Building among them, falls to the default
	/// and gets the vanguard name.
	/// </summary>
	private BaseLanguageAdapter armyName() {
		switch (armyType) {
			case ArmyType.Supporter:
				return new ReaperLanguage();
			case ArmyType.Skirmisher:
				return new SupporterLanguage();
			case ArmyType.Cavalry:
				return new CavalryLanguage();
			default:
				return new VanguardLanguage();
		}
	}

	/// <summary>
	/// The notification is raised as a warning.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
