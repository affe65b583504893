/// <summary>
/// Upgrade dialog content for the blizzard tower: its hit points and damage.
/// </summary>
public class BlizzardTowerUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public BlizzardTowerUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
		addInfo(new DamageLanguage().getText(), "&a;", ((TowerV2)b).getDamage(false), ((TowerV2)b).getGainDamage());
	}
}
