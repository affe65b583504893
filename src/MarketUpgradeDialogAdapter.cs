/// <summary>
/// Upgrade dialog content for a gold mine: the gold it earns by the hour and what it holds.
/// </summary>
public class MarketUpgradeDialogAdapter : BaseBuildingUpgradeDialogAdapter {
	public MarketUpgradeDialogAdapter(BuildingV2 b) : base(b) {
	}

	protected override void addInfos() {
		MarketStallV2 m = (MarketStallV2)b;
		addInfo(new GoldPerHourLanguage().getText(), "&g;", m.getGoldPerHour(false), m.getGainGoldPerHour());
		addInfo(new Left1CastleInfo().getText(), "&g;", m.getCapacity(false), m.getGainCapacity());
	}
}
