/// <summary>
/// Upgrade dialog content for the cannon tower: its hit points and damage.
/// </summary>
public class CannonTowerUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public CannonTowerUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new HealthLanguage().getText(), "&h;", b.getHitPoints(false), b.getGainHitPoints());
		addInfo(new DamageLanguage().getText(), "&a;", ((TowerV2)b).getDamage(false), ((TowerV2)b).getGainDamage());
	}
}
