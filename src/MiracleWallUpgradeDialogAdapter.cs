/// <summary>
/// Upgrade dialog content for the miracle gate: its hit points.
/// </summary>
public class MiracleWallUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public MiracleWallUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
	}
}
