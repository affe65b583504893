using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The defence log: the attacks on the player's lands, newest first. Each row can be watched again,
/// avenged while the attacker won and no revenge was taken, and pays out the diamonds a defence
/// earned.
/// </summary>
public class DefenseLogDialog : BaseDialog, WorldmapReplayListCallback {
	public const string PREFAB_PATH = "Prefabs/Dialogs/DefenseLogDialog/DefenseLogPanel";
	public Transform content;
	public GameObject itemTemplate;

	public static DefenseLogDialog static_show(Transform parent) {
		GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
		new SetParentJob(go.transform, parent, false, false).exe();
		return go.GetComponent<DefenseLogDialog>();
	}

	/// <summary>
	/// Shows the replays held, and asks the server for the log again.
	/// </summary>
	void Start() {
		ReplaySystemController.instance.addWorldmapReplayListCallback(this);
		ReplaySystemController.instance.requestFromServer();
	}

	void OnDestroy() {
		ReplaySystemController.instance.removeWorldmapReplayListCallback(this);
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			closeDialog(gameObject);
		}
	}

	public void updateReplayList(List<WorldMapReplayData> replayList) {
		for (int i = 0; i < content.childCount; i++) {
			Destroy(content.GetChild(i).gameObject);
		}
		foreach (WorldMapReplayData replay in replayList) {
			GameObject item = Instantiate(itemTemplate);
			new SetParentJob(item.transform, content, false, false).exe();
			setItem(item.transform, replay);
		}
	}

	/// <summary>
	/// A row: the attacker and when, and the buttons that apply to it.
	/// </summary>
	void setItem(Transform item, WorldMapReplayData replay) {
		ISFSObject battle = SFSObject.NewFromJsonData(replay.battleJsonData);
		item.Find("Name").GetComponent<Text>().text = battle.GetUtfString("a_name");
		item.Find("Date").GetComponent<Text>().text = GameUtils.parseDateTime(replay.date).ToString("yyyy-MM-dd HH:mm");
		Button revengeButton = item.Find("RevengeButton").GetComponent<Button>();
		revengeButton.gameObject.SetActive(replay.revenge == 0);
		revengeButton.onClick.AddListener(() => revenge(battle, replay));
		item.Find("ReplayButton").GetComponent<Button>().onClick.AddListener(() => watch(battle));
		Button claimButton = item.Find("ClaimButton").GetComponent<Button>();
		claimButton.gameObject.SetActive(replay.rewardDiamond > 0);
		claimButton.transform.Find("Text").GetComponent<Text>().text = GameUtils.formatNumber(replay.rewardDiamond);
		claimButton.onClick.AddListener(() => claim(claimButton, replay));
	}

	void revenge(ISFSObject battle, WorldMapReplayData replay) {
		SoundEffectController.spawn0(SoundType.Button, false);
		CloudCoverController.show0(CloudCoverController.Anims.cover, () => {
			ReplaySystemController.instance.scoutRevenge(battle.GetUtfString("a_tag"), battle.GetInt("a_lv"), battle.GetUtfString("a_name"), replay);
		});
	}

	/// <summary>
	/// Watches the attack from the defending side.
	/// </summary>
	void watch(ISFSObject battle) {
		SoundEffectController.spawn0(SoundType.Button, false);
		new BattleReplayNotification().show();
		battle.PutInt("blue", 1);
		RuntimeCenterData.currentBattleAdpater = new ReplayBattleAdapter(battle);
		CloudCoverController.show0(CloudCoverController.Anims.cover, ScreenManager.ShowBatleScene);
	}

	void claim(Button claimButton, WorldMapReplayData replay) {
		SoundEffectController.spawn0(SoundType.Button, false);
		new ReplayMessages.UserClaimDefenseRewardMessage(replay.originalData).exe();
		replay.claimDefenseReward();
		claimButton.gameObject.SetActive(false);
	}
}
