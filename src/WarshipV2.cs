/// <summary>
/// Carries the troops of one family into battle, and the hero of its altar.
/// </summary>
public class WarshipV2 : BuildingV2 {
	public int getTroopCapacity(bool isNextLevel) {
		return getCapacity(isNextLevel);
	}

	public int getGainTroopCapacity() {
		return getGainCapacity();
	}
}
