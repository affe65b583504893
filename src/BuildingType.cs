/// <summary>
/// The kind of a building: a building id divided by 10 (BuildingManager.getBuildingType), e.g. the
/// headquarters 11 is 1 and the warships 601-604 are 60.
/// </summary>
public enum BuildingType {
	CASTLE = 1,
	GOLDMINE = 2,
	GOLD_STORAGE = 3,
	WHEATFIELD = 4,
	DEF_GATE = 5,
	DEF_TOWER = 6,
	OBSERVATORY = 7,
	ACADEMY = 8,
	FORGE = 9,
	COLUSSUS = 10,
	GUNSHIP = 11,
	FOOD_STORAGE = 12,
	VAULT = 13,
	ELITE_TEMPLE = 14,
	DEF_CAMP = 15,
	HERO_ALTAR = 16,
	SIGN_ATTACK = 17,
	SIGN_DEFENCE = 18,
	BARRACK = 60
}
