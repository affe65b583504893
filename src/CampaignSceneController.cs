using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Root of the campaign scene, which shows the clan campaign map, or the clan war map when
/// RuntimeCenterData.isViewCampaignMap is false. It loads the map's view, puts the clan's lands on
/// their places (the children of "Lands" named by land id) from ClanCampaignManager, opens the
/// scout popup on a click, and sends the campaign's requests.
/// </summary>
public class CampaignSceneController : RisingMonoBehaviour, ICampaignIdChangedHandler, IClanLandCallback {
	public const string PREFAB_PATH = "Prefabs/CampaignMap/CampaignMap";
	public const string CLAN_WAR_PREFIX = "war";

	public static CampaignSceneController instance;

	private bool isCampaign;
	private string prefix;
	private Transform group;
	private Transform lands;
	private GameObject rewardShip;
	private CampaignScoutLandPopup popup;

	private void Awake() {
		instance = this;
		isCampaign = RuntimeCenterData.isViewCampaignMap;
		prefix = isCampaign ? ClanCampaignManager.CAMPAIGN_PREFIX : CLAN_WAR_PREFIX;
		Transform map = ResourceManager.createGameObject(PREFAB_PATH).transform;
		group = map.Find(isCampaign ? "Campaign" : "ClanWar");
		lands = group.Find("Lands");
		foreach (Transform place in lands) {
			Transform p = place;
			place.GetComponent<Button>().onClick.AddListener(delegate { onClickLand(p); });
		}
		if (isCampaign) {
			foreach (Transform item in group.Find("CampaignList")) {
				int campaignId = int.Parse(item.name.Substring("Campaign".Length));
				item.GetComponent<Button>().onClick.AddListener(delegate { ShowDialogController.showCampaignStartDialog(campaignId); });
			}
			group.Find("ReplayButton").GetComponent<Button>().onClick.AddListener(onBtnReplay);
		} else {
			group.Find("StartClanWarButton").GetComponent<Button>().onClick.AddListener(ShowDialogController.showStartClanWarDialog);
		}
		popup = map.Find("HUD/ScoutLandPopup").GetComponent<CampaignScoutLandPopup>();
		rewardShip = map.Find("HUD/RewardShip").gameObject;
		rewardShip.GetComponent<Button>().onClick.AddListener(onBtnRewardShip);
		map.Find("HUD/HomeButton").GetComponent<Button>().onClick.AddListener(onBtnHome);
		group.gameObject.SetActive(true);
		addExtensionResponseHandler();
		ClanCampaignManager.instance.addClanCampaignCallback(this, -1, prefix);
		ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		ClanCampaignManager.instance.removeClanCampaignCallback(this);
		ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
		instance = null;
	}

	/// <summary>
	/// Puts each land the clan room holds on its place; on the campaign map the list of campaigns
	/// shows while none runs, on the clan war map the start button while no war runs. The reward
	/// ship waits while the player has a reward to claim.
	/// </summary>
	public void layoutMap() {
		foreach (Transform place in lands) {
			foreach (Transform old in place) {
				Destroy(old.gameObject);
			}
			ISFSObject land = ClanCampaignManager.instance.getLandData(prefix, int.Parse(place.name));
			place.gameObject.SetActive(land != null);
			if (land != null) {
				LandManager.InstantiateLandCampaign(land.GetInt("type"), place);
			}
		}
		if (isCampaign) {
			Transform list = group.Find("CampaignList");
			list.gameObject.SetActive(ClanCampaignManager.instance.campaignId <= 0);
			foreach (Transform item in list) {
				ISFSObject campaign = ClanCampaignManager.instance.getCampaignData(int.Parse(item.name.Substring("Campaign".Length)));
				item.gameObject.SetActive(campaign != null);
				if (campaign != null) {
					item.Find("Text").GetComponent<Text>().text = campaign.GetUtfString("name");
				}
			}
		} else {
			group.Find("StartClanWarButton").gameObject.SetActive(ClanWarController.instance.clanwar_id <= 0 && ClanWarController.instance.oponent_clanwar_id <= 0);
		}
		rewardShip.SetActive(getReward() != null);
	}

	/// <summary>The user variable "camp_reward" (or "war_reward" on the clan war map), or null.</summary>
	public ISFSObject getReward() {
		UserVariable v = SmartFoxConnection.getMe() == null ? null : SmartFoxConnection.getMe().GetVariable(isCampaign ? "camp_reward" : "war_reward");
		return v == null || v.IsNull() ? null : v.GetSFSObjectValue();
	}

	private void onClickLand(Transform place) {
		int landId = int.Parse(place.name);
		ISFSObject land = ClanCampaignManager.instance.getLandData(prefix, landId);
		popup.setFollowTransform(place, group, true);
		popup.setRoadList(ClanCampaignManager.instance.getRoads(prefix));
		popup.show(landId, prefix, land.GetInt("type"), land);
	}

	private void onBtnRewardShip() {
		SoundEffectController.play(SoundType.Button);
		if (isCampaign) {
			ShowDialogController.showCampaignRewardDialog(rewardShip);
		} else {
			ShowDialogController.showClanWarRewardDialog(rewardShip);
		}
	}

	private void onBtnReplay() {
		SoundEffectController.play(SoundType.Button);
		CampaignReplayController.instance.addCallbackAction(playLastReplay);
		CampaignReplayController.instance.sendGetReplay(SmartFoxConnection.clanTag, ClanCampaignManager.instance.campaignId, ClanCampaignManager.instance.campEndTime);
	}

	/// <summary>
	/// Watches the latest fight of the campaign's replays again.
	/// </summary>
	private void playLastReplay(List<ReplayData> replays) {
		CampaignReplayController.instance.removeCallbackAction();
		ReplayData last = null;
		foreach (ReplayData replay in replays) {
			if (last == null || replay.date > last.date) {
				last = replay;
			}
		}
		if (last != null) {
			RuntimeCenterData.currentBattleAdpater = new ReplayBattleAdapter(SFSObject.NewFromJsonData(last.battleJsonData));
			ScreenManager.ShowBatleScene();
		}
	}

	public void onBtnHome() {
		SoundEffectController.play(SoundType.Button);
		ScreenManager.ShowHomeScene();
	}

	public void clientStartCampaign(int campaignId) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("camp_id", campaignId);
		SmartFoxConnection.send("start_campaign", o);
	}

	protected override void handleExtensionResponse(string cmd, ISFSObject data) {
		if ("start_campaign".Equals(cmd) && !data.ContainsKey("errorCode")) {
			new LanvonoStartCampaignTracking(data.GetInt("camp_id"), ClanManager.instance.listMembers.Count).track();
		}
	}

	public void OnCampaignIdChanged() {
		layoutMap();
	}

	public void OnLandDataChanged(int campaignId, int landId, string prefix, ISFSObject landData) {
	}

	public void OnLandIsAttacking(int campaignId, int landId, string prefix, bool landIsAttacking) {
	}

	public void OnWinLand(int campaignId, int landId, string prefix, ISFSObject landData) {
	}

	public void OnCompletedNotifyAllLands(int campaignId, int landId, string prefix) {
		layoutMap();
	}
}
