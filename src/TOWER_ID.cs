/// <summary>
/// The defence towers' building ids (building type 6).
/// </summary>
public enum TOWER_ID {
	TOWER_CANNON = 61,
	TOWER_THUNDER = 62,
	TOWER_BLIZZARD = 63,
	TOWER_FIRE = 64
}
