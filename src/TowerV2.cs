/// <summary>
/// A defence tower; the tower in use takes its slot in "defbuse".
/// </summary>
public class TowerV2 : BuildingV2 {
	public int getDamage(bool isNextLevel) {
		return getInt("damage", isNextLevel);
	}

	public int getGainDamage() {
		return getGain("damage");
	}
}
