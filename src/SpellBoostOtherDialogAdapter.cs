/// <summary>
/// Offered when the academy is researching a spell: finishes that research now, for the diamonds
/// of its time left ("sb").
/// </summary>
public class SpellBoostOtherDialogAdapter : BaseInstantDialogAdapter {
	private int diamondCost;
	protected BuildingV2 academy;

	public SpellBoostOtherDialogAdapter(int diamondCost, BuildingV2 academy) {
		this.diamondCost = diamondCost;
		this.academy = academy;
	}

	public override string getTitle() {
		return new UnitIsUpgradingNotifycationAdapter().getText();
	}

	public override string getNote() {
		return new NoteInstantBuilding(UnitNameResolver.resolve(QueueManager.spellType * 100).getText(), QueueManager.spellLv).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientBoostSpell();
	}
}
