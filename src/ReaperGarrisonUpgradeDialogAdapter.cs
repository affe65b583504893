/// <summary>
/// Upgrade dialog content for the reaper garrison: the troops it holds.
/// </summary>
public class ReaperGarrisonUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public ReaperGarrisonUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new Left1WarShipInfo().getText(), "&u;", b.getCapacity(false), b.getGainCapacity());
	}}
