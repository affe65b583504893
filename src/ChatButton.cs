using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The home HUD's chat button: while enabled it hears the global chat, shows the count of messages
/// not read yet (hidden at zero) and the newest message.
/// </summary>
public class ChatButton : MonoBehaviour, OnNewMessage {
	public GameObject total;
	public Text totalText;
	public Text lastMessage;

	void OnEnable() {
		GlobalChatManager.getIns().addHandle(this, true);
	}

	void OnDisable() {
		GlobalChatManager.getIns().removeHandle(this);
	}

	public void OnChangeValue(int newMessage) {
		total.SetActive(newMessage > 0);
		totalText.text = GameUtils.formatNumber(newMessage);
	}

	public void OnNewMessage(ISFSObject message) {
		lastMessage.text = message == null ? string.Empty : message.GetUtfString("n") + ": " + message.GetUtfString("m");
	}
}
