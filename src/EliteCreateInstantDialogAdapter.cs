/// <summary>
/// Summons an elite at once, for diamonds instead of power stone ("ecreateinstant").
/// </summary>
public class EliteCreateInstantDialogAdapter : BaseInstantDialogAdapter {
	private int unitType;
	private int diamondCost;

	public EliteCreateInstantDialogAdapter(int unitType, int diamondCost) {
		this.unitType = unitType;
		this.diamondCost = diamondCost;
	}

	public override string getTitle() {
		return new TextSummon().getText();
	}

	public override string getNote() {
		return new NoteInstantBuilding(UnitNameResolver.resolve(unitType * 100).getText(), 1).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientCreateInstantElite(unitType);
	}
}
