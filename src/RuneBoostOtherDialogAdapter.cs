/// <summary>
/// Offered when a rune tower is summoning: finishes that summon now, for the diamonds of its time
/// left ("runeBoost").
/// </summary>
public class RuneBoostOtherDialogAdapter : BaseInstantDialogAdapter {
	private BuildingV2 runeTower;
	private int diamondCost;

	public RuneBoostOtherDialogAdapter(BuildingV2 runeTower, int diamondCost) {
		this.runeTower = runeTower;
		this.diamondCost = diamondCost;
	}

	public override string getTitle() {
		return new TitleRuneSummon().getText();
	}

	public override string getNote() {
		return new NoteBoostRuneSummon(BuildingManager.getBuildingName(runeTower.id, runeTower.type)).getText();
	}

	public override int getDiamondCost() {
		return diamondCost;
	}

	public override void onOk() {
		HomeSceneController.instance.clientBoostRune(runeTower.id);
	}
}
