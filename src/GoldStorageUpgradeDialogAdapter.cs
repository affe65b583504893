/// <summary>
/// Upgrade dialog content for a gold storage: the gold it holds.
/// </summary>
public class GoldStorageUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public GoldStorageUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new Left1CastleInfo().getText(), "&g;", b.getCapacity(false), b.getGainCapacity());
	}}
