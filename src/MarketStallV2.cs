/// <summary>
/// The gold mine: earns gold by the hour ("production_rate") up to what it holds ("capacity").
/// </summary>
public class MarketStallV2 : BuildingV2 {
	public int getGoldPerHour(bool isNextLevel) {
		return getInt("production_rate", isNextLevel);
	}

	public int getGainGoldPerHour() {
		return getGain("production_rate");
	}
}
