using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The reward of the clan's last campaign (the user variable "camp_reward"), to claim. The ship that brought it goes away once it is claimed.
/// </summary>
public class CampaignRewardDialog : BaseDialog {
	public TextPic rewardText;

	private GameObject ship;

	protected virtual string claimCommand {
		get { return "claim_campaign_reward"; }
	}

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
			SmartFoxConnection.send(claimCommand, SFSObject.NewInstance());
			ship.SetActive(false);
			closeDialog(gameObject);
		}
	}
}
