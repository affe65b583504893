/// <summary>
/// Upgrade dialog content for the thorn gate: its hit points.
/// </summary>
public class ThornWallUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public ThornWallUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
	}
}
