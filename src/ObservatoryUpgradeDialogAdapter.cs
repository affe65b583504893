/// <summary>
/// Upgrade dialog content for the observatory: its experience row only.
/// </summary>
public class ObservatoryUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public ObservatoryUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}
}
