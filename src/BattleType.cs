/// <summary>
/// Where a battle comes from: the "battle_type" of its battle data, which BattleAdapterResolver reads.
/// </summary>
public enum BattleType {
	WorldMapLand = 1,
	CampaignLand = 2,
	ClanWarLand = 3,
	SingleArena = 4
}
