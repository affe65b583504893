/// <summary>
/// Upgrade dialog content for the castle: the gold and the food the player can hold.
/// </summary>
public class CastleUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public CastleUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		CastleV2 c = (CastleV2)b;
		addInfo(new Left1CastleInfo().getText(), "&g;", c.getGoldCapacity(false), c.getGainGoldCapacity());
		addInfo(new Left2CastleInfo().getText(), "&b;", c.getFoodCapacity(false), c.getGainFoodCapacity());
	}
}
