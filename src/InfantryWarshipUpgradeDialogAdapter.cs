/// <summary>
/// Upgrade dialog content for the infantry (vanguard) warship.
/// </summary>
public class InfantryWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController {
	public InfantryWarshipUpgradeDialogAdapter(BuildingV2 b) {
		getBuilding(b);
	}

	public override string getTitle() {
		return new TitleUpgradeBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}
}
