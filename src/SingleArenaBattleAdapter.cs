using Sfs2X.Entities.Data;

/// <summary>
/// A single arena fight: no food to buy, the turn and the holy grail shown at the end, and the next
/// opponent asked for when the player continues.
/// </summary>
public class SingleArenaBattleAdapter : IBattleAdapter {
	public SingleArenaBattleAdapter(ISFSObject battleData) : base(battleData) {
		allowBuyFood = false;
		holygrailHUDActive = true;
		turnHUDActive = true;
	}

	public override void onBattleEnd(BattleTurnController controller) {
		SingleArenaController.instance.sendEndBattle(landId, battleType, battleData.GetInt("difficult"));
	}

	public override void continueBattle(ContinueBattleAction action) {
		SingleArenaController.instance.battleScoutSingleArena(action);
	}

	public override void backToScene() {
		ScreenManager.ShowHomeScene();
	}
}
