/// <summary>
/// Upgrade dialog content for the cavalry warship.
/// </summary>
public class CavalryWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController {
	public CavalryWarshipUpgradeDialogAdapter(BuildingV2 b) {
		getBuilding(b);
	}

	public override string getTitle() {
		return new TitleUpgradeBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}
}
