/// <summary>
/// Upgrade dialog content for the forge: its experience row only (its level is the highest rare
/// that hero items can reach).
/// </summary>
public class ForgeUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public ForgeUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}
}
