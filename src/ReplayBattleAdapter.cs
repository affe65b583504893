using Sfs2X.Entities.Data;

/// <summary>
/// A saved fight watched again: the same field, and the random draws of the fight ("random") played
/// back in order, so it ends as it ended. Nothing is paid or reported.
/// </summary>
public class ReplayBattleAdapter : IBattleAdapter {
	public ReplayBattleAdapter(ISFSObject battleData) : base(battleData) {
		isReplayBattle = true;
		allowBuyFood = false;
		allowChangeUnitQuantity = false;
		ISFSObject random = battleData.GetSFSObject("random");
		randomAdapter = new ReplayRandomAdapter(random.GetSFSArray("f"), random.GetSFSArray("i"));
	}

	public override string startCommand {
		get { return null; }
	}

	public override void onBattleEnd(BattleTurnController controller) {
	}
}
