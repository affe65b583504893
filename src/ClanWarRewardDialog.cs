using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The reward of the clan's last clan war (the user variable "war_reward"), to claim. The ship that brought it goes away once it is claimed.
/// </summary>
public class ClanWarRewardDialog : BaseDialog {
	public TextPic rewardText;

	private GameObject ship;

	public void setShip(GameObject ship) {
		this.ship = ship;
		// Reward keys are the resource keys (g, f, d, ps...), which TextPic shows as icons.
		ISFSObject reward = CampaignSceneController.instance.getReward();
		string text = string.Empty;
		foreach (string key in reward.GetKeys()) {
			text += string.Format("&{0}; {1}  ", key, GameUtils.formatNumber(reward.GetInt(key)));
		}
		rewardText.text = text.Trim();
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("ClaimButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			SmartFoxConnection.send("claim_clanwar_reward", SFSObject.NewInstance());
			ship.SetActive(false);
			closeDialog(gameObject);
		}
	}
}
