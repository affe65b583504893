using Sfs2X.Entities.Data;

/// <summary>
/// A revenge from the defence log: an attack on the player who attacked, started with atk_revenge.
/// </summary>
public class RevengeBattleAdapter : WorldMapBattleAdapter {
	private string revengeTag;
	public WorldMapReplayData revengeData { get; private set; }

	public RevengeBattleAdapter(ISFSObject battleData, string enemyTag, WorldMapReplayData revengeData) : base(battleData) {
		this.revengeTag = enemyTag;
		this.revengeData = revengeData;
	}

	public override string startCommand {
		get { return "atk_revenge"; }
	}

	public override void sendStartBattle() {
		ReplaySystemController.instance.attackRevenge(revengeTag);
	}
}
