/// <summary>
/// Upgrade dialog content for the steel gate: its hit points.
/// </summary>
public class StealWallUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public StealWallUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
	}
}
