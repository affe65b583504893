/// <summary>
/// Offered when the academy is researching a unit: finishes that research now, for the diamonds of
/// its time left ("ub").
/// </summary>
public class UnitBoostOtherDialogAdapter : BaseInstantDialogAdapter {
	private int diamondCost;
	protected BuildingV2 academy;

	public UnitBoostOtherDialogAdapter(int diamondCost, BuildingV2 academy) {
		this.diamondCost = diamondCost;
		this.academy = academy;
	}

	public override string getTitle() {
		return new UnitIsUpgradingNotifycationAdapter().getText();
	}

	public override string getNote() {
		return new NoteInstantBuilding(UnitNameResolver.resolve(QueueManager.unitType * 100).getText(), QueueManager.unitLv).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientBoostUnit();
	}
}
