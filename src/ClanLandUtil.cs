using Sfs2X.Entities.Data;

public class ClanLandUtil {
	/// <summary>True once the clan took the land: its data in the clan room says "win".</summary>
	public static bool isWinLand(int landId, string prefix) {
		ISFSObject land = ClanCampaignManager.instance.getLandData(prefix, landId);
		return land != null && land.GetBool("win");
	}
}
