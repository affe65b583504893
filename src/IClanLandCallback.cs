using Sfs2X.Entities.Data;

/// <summary>
/// Hears ClanCampaignManager about the lands of a map (prefix "land" for the campaign, "war" for
/// the clan war) as the clan room's variables change; OnCompletedNotifyAllLands ends each change.
/// </summary>
public interface IClanLandCallback {
	void OnLandDataChanged(int campaignId, int landId, string prefix, ISFSObject landData);
	void OnLandIsAttacking(int campaignId, int landId, string prefix, bool landIsAttacking);
	void OnWinLand(int campaignId, int landId, string prefix, ISFSObject landData);
	void OnCompletedNotifyAllLands(int campaignId, int landId, string prefix);
}
