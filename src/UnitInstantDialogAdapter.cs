/// <summary>
/// Researches a unit's or an elite's next level at once, for diamonds ("ui").
/// </summary>
public class UnitInstantDialogAdapter : BaseInstantDialogAdapter {
	private int unitType;
	private int diamondCost;

	public UnitInstantDialogAdapter(int unitType, int diamondCost) {
		this.unitType = unitType;
		this.diamondCost = diamondCost;
	}

	public override string getNote() {
		int lv = UnitManager.instance.myUnitsAndElitesData.GetInt(unitType.ToString());
		return new NoteInstantBuilding(UnitNameResolver.resolve(unitType * 100).getText(), lv + 1).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientInstantUnit(unitType);
	}
}
