/// <summary>
/// Ids of the garrisons (defence camps) and of the four warships, one a troop family.
/// </summary>
public enum BUILDING_ID {
	SUPPORT_GARRISON = 151,
	REAPER_GARRISON = 152,
	VANGUARD_WARSHIP = 601,
	REAPER_WARSHIP = 602,
	SUPPORTER_WARSHIP = 603,
	CAVALRY_WARSHIP = 604
}
