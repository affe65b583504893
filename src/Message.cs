using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One chat line: "n" the sender's nickname, "m" the text, "t" when it was sent (ms). A global
/// line with a clan tag ("ts") is a clan's invitation, with a button that opens the clan.
/// </summary>
public class Message : TableViewCell {
	public Text nameText;
	public Text messageText;
	public Text timeText;
	public GameObject clanButton;

	private string clanTag;
	private GameObject chatDialog;

	public void setChatMessage(ISFSObject mes, int modeChat, GameObject chatDialog) {
		this.chatDialog = chatDialog;
		nameText.text = mes.GetUtfString("n");
		messageText.text = mes.GetUtfString("m");
		long second = (GameUtils.getCurrentTimeJava() - mes.GetLong("t")) / 1000;
		timeText.text = second <= 0 ? "just now" : GameUtils.formatDateTime(second, false) + " ago";
		clanTag = mes.GetUtfString("ts");
		clanButton.SetActive(modeChat == 1 && !string.IsNullOrEmpty(clanTag));
	}

	/// <summary>
	/// The clan panel comes back to the chat when it closes.
	/// </summary>
	public void showClan() {
		SoundEffectController.spawn0(SoundType.Button, false);
		Destroy(chatDialog);
		ShowClanInfoData.showClanInfo(clanTag);
	}
}
