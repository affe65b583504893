/// <summary>
/// Upgrades a building to its next level at once, for the diamonds of its time and gold ("bi").
/// </summary>
public class BuildingInstantDialogAdapter : BaseInstantDialogAdapter {
	protected BuildingV2 b;
	protected int diamondCost;

	public BuildingInstantDialogAdapter(BuildingV2 b, int diamondCost) {
		this.b = b;
		this.diamondCost = diamondCost;
	}

	public override string getNote() {
		return new NoteInstantBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientInstantBuilding(b.id);
	}
}
