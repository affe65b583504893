/// <summary>
/// Upgrade dialog content for a food storage: the food it holds.
/// </summary>
public class FoodStorageUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public FoodStorageUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new Left2CastleInfo().getText(), "&b;", b.getCapacity(false), b.getGainCapacity());
	}}
