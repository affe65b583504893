/// <summary>
/// Upgrade dialog content for the magic gate: its hit points.
/// </summary>
public class MagicWallUpgradeDialogApdater : BaseBuildingUpgradeDialogAdapter {
	public MagicWallUpgradeDialogApdater(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
	}
}
