using Sfs2X.Entities.Data;

/// <summary>
/// An attack on a world map land. Against a player ("e_tag"), the fight is saved as a replay in that
/// player's defence log, with the diamonds the defence earned.
/// </summary>
public class WorldMapBattleAdapter : IBattleAdapter {
	public WorldMapBattleAdapter(ISFSObject battleData) : base(battleData) {
	}

	public string enemyTag {
		get { return battleData.GetUtfString("e_tag"); }
	}

	public override void onBattleEnd(BattleTurnController controller) {
		base.onBattleEnd(controller);
		if (!string.IsNullOrEmpty(enemyTag)) {
			ReplayDefenseRewardJob job = new ReplayDefenseRewardJob(controller.casualtyByArmyType(), !controller.isWin);
			ReplayService.saveReplayBattle(ReplayFunction.WorldMap, controller.replayJson(), job.reward, enemyTag, controller.isWin);
		}
	}
}
