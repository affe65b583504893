/// <summary>
/// Upgrade dialog content for the supporter warship.
/// </summary>
public class SupporterWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController {
	public SupporterWarshipUpgradeDialogAdapter(BuildingV2 b) {
		getBuilding(b);
	}

	public override string getTitle() {
		return new TitleUpgradeBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}
}
