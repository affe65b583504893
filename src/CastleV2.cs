/// <summary>
/// The headquarters: its level unlocks the other buildings and caps the gold and food the player
/// can hold.
/// </summary>
public class CastleV2 : BuildingV2 {
	public int getGoldCapacity(bool isNextLevel) {
		return getInt("gold_capacity", isNextLevel);
	}

	public int getFoodCapacity(bool isNextLevel) {
		return getInt("food_capacity", isNextLevel);
	}

	public int getGainGoldCapacity() {
		return getGain("gold_capacity");
	}

	public int getGainFoodCapacity() {
		return getGain("food_capacity");
	}
}
