/// <summary>
/// Offered when every builder is busy: ends the upgrade that has the least time left, to free its
/// builder.
/// </summary>
public class BuildingBoostOtherDialog : BuildingBoostDialogAdapter {
	public BuildingBoostOtherDialog(int diamondCost, BuildingV2 b) : base(b, diamondCost) {
	}

	public override string getTitle() {
		return new BuilderAreBusyNotificationAdapter().getText();
	}

	public override string getNote() {
		return new NoteBoostOtherBuilding(BuildingManager.getBuildingName(b.id, b.type)).getText();
	}
}
