/// <summary>
/// Grows food by the hour ("production_rate") up to what it holds ("capacity").
/// </summary>
public class WheatfieldV2 : BuildingV2 {
	public int getFoodPerHour(bool isNextLevel) {
		return getInt("production_rate", isNextLevel);
	}

	public int getGainFoodPerHour() {
		return getGain("production_rate");
	}

	public int getHoldMax(bool isNextLevel) {
		return getCapacity(isNextLevel);
	}

	public int getGainHoldMax() {
		return getGainCapacity();
	}
}
