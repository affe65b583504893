/// <summary>
/// Upgrade dialog content for the vault: the resources it keeps safe.
/// </summary>
public class VaultUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public VaultUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		addInfo(new ProtectedResourceLanguage().getText(), "&g;", b.getCapacity(false), b.getGainCapacity());
	}}
