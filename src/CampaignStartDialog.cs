using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts a campaign of the clan: its name, the victory points to win it and its cost in scrolls.
/// Scrolls the player lacks are offered for diamonds.
/// </summary>
public class CampaignStartDialog : BaseDialog {
	public Text nameText;
	public Text forcePointText;
	public TextPic scrollText;

	private int campaignId;
	private int scroll;

	public void setData(int campaignId) {
		this.campaignId = campaignId;
		ISFSObject campaign = ClanCampaignManager.instance.getCampaignData(campaignId);
		scroll = campaign.GetInt("scroll");
		nameText.text = campaign.GetUtfString("name");
		forcePointText.text = campaign.GetInt("force_point").ToString();
		scrollText.text = string.Format("&scroll; {0}", scroll);
	}

	public void clickOn(GameObject go) {
		if ("CloseButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button2);
			closeDialog(gameObject);
		} else if ("StartButton".Equals(go.name)) {
			SoundEffectController.play(SoundType.Button);
			UserVariable v = SmartFoxConnection.getMe().GetVariable("scroll");
			int myScroll = v == null ? 0 : v.GetIntValue();
			if (myScroll >= scroll) {
				CampaignSceneController.instance.clientStartCampaign(campaignId);
			} else {
				SpendDiamondDialog.static_Show(new StartCampaignSpendDiamondDialogAdapter(campaignId, scroll - myScroll), OverlayCanvasController.getIns().transform);
			}
			closeDialog(gameObject);
		}
	}
}
