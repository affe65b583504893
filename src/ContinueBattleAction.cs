using Sfs2X.Entities.Data;

/// <summary>
/// Takes the arena's next opponent into the battle scene the player is in: the arena's answer
/// becomes the current battle and the scene starts again with it.
/// </summary>
public class ContinueBattleAction {
	private BattleTurnController battleController;

	public ContinueBattleAction(BattleTurnController battleController) {
		this.battleController = battleController;
	}

	public void doAction(ISFSObject battleData) {
		RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);
		ScreenManager.ShowBatleScene();
	}
}
