/// <summary>
/// Upgrade dialog content for the gunship: the spells it carries.
/// </summary>
public class GunShipUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public GunShipUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new SpellCapacityLanguage().getText(), "&u;", b.getCapacity(false), b.getGainCapacity());
	}}
