/// <summary>
/// Ends a building's running upgrade at once, for the diamonds of the time left ("bb").
/// </summary>
public class BuildingBoostDialogAdapter : BuildingInstantDialogAdapter {
	public BuildingBoostDialogAdapter(BuildingV2 b, int diamondCost) : base(b, diamondCost) {
	}

	public override void onOk() {
		HomeSceneController.instance.clientBoostBuilding(b.id);
	}
}
