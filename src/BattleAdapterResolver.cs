using Sfs2X.Entities.Data;

/// <summary>
/// The kind of battle of a scout answer, by its "battle_type".
/// </summary>
public static class BattleAdapterResolver {
	public static IBattleAdapter resolve(ISFSObject battleData) {
		switch ((BattleType)battleData.GetInt("battle_type")) {
			case BattleType.CampaignLand:
			case BattleType.ClanWarLand:
				return new CampaignBattleAdapter(battleData);
			case BattleType.SingleArena:
				return new SingleArenaBattleAdapter(battleData);
			default:
				return new WorldMapBattleAdapter(battleData);
		}
	}
}
