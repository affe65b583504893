using Sfs2X.Entities.Data;

/// <summary>
/// Makes the battle data of a campaign or clan war scout answer: the id of the campaign (or of
/// the clan war) fought in, and whether the player may change the unit counts. A campaign fight
/// carries "camp_id" and "camp_time", under which its replay is saved.
/// </summary>
public class CampaignBattleDataBuilder {
	public ISFSObject battleData { get; private set; }

	public CampaignBattleDataBuilder(int campaignId, ISFSObject scoutData, bool changeQtiUnit, bool isCampaign) {
		battleData = scoutData;
		battleData.PutBool("changeQtiUnit", changeQtiUnit);
		if (isCampaign) {
			battleData.PutInt("camp_id", campaignId);
			battleData.PutLong("camp_time", ClanCampaignManager.instance.campEndTime);
		} else {
			battleData.PutInt("clanwar_id", campaignId);
		}
	}

	public void setBattleType(BattleType battleType) {
		battleData.PutInt("battle_type", (int)battleType);
	}

	public void setEnvironment(EnvironmentBattle environment) {
		battleData.PutSFSObject("environment", environment.toSFSObject());
	}
}
