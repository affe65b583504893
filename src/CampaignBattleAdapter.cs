using Sfs2X.Entities.Data;

/// <summary>
/// An attack on a clan campaign land or a clan war land. A campaign fight is saved in the clan's
/// campaign replays ("camp_id" and "camp_time" of the battle data).
/// </summary>
public class CampaignBattleAdapter : IBattleAdapter {
	public CampaignBattleAdapter(ISFSObject battleData) : base(battleData) {
	}

	public override void onBattleEnd(BattleTurnController controller) {
		base.onBattleEnd(controller);
		if (battleType == BattleType.CampaignLand) {
			CampaignReplayController.instance.saveBattleReplay(SmartFoxConnection.clanTag, battleData.GetInt("camp_id"), battleData.GetLong("camp_time"), controller.replayJson());
		}
	}

	public override void backToScene() {
		ScreenManager.ShowCampaignScene();
	}
}
