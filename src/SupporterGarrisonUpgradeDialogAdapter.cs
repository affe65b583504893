/// <summary>
/// Upgrade dialog content for the supporter garrison: the troops it holds.
/// </summary>
public class SupporterGarrisonUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public SupporterGarrisonUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new Left1WarShipInfo().getText(), "&u;", b.getCapacity(false), b.getGainCapacity());
	}}
