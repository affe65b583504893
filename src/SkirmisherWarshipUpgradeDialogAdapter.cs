/// <summary>
/// Upgrade dialog content for the skirmisher (reaper) warship.
/// </summary>
public class SkirmisherWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController {
	public SkirmisherWarshipUpgradeDialogAdapter(BuildingV2 b) {
		getBuilding(b);
	}

	public override string getTitle() {
		return new TitleUpgradeBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}
}
