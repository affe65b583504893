using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// The clan chat heard since login, newest first, and the count of messages not read yet. The
/// count goes up only while no chat dialog is open, as for the global chat.
/// </summary>
public class ClanChatController {
	private static ClanChatController _instance;

	public static ClanChatController instance {
		get {
			if (_instance == null) {
				_instance = new ClanChatController();
			}
			return _instance;
		}
	}

	private List<ISFSObject> clanChat = new List<ISFSObject>();
	private int newMessage;

	public int getNewMes {
		get { return newMessage; }
	}

	/// <summary>
	/// Marks everything as read and returns a copy.
	/// </summary>
	public List<ISFSObject> getClanChat() {
		newMessage = 0;
		return new List<ISFSObject>(clanChat);
	}

	public void onExtensionResponse(string cmd, ISFSObject o) {
		if ("clan_chat".Equals(cmd)) {
			clanChat.Add(o);
			clanChat.Sort(GlobalChatManager.ChatGlobalSort.getIns());
			if (ChatDialog.instance == null) {
				newMessage++;
			}
		}
	}

	public void onConnectionLost() {
		clanChat.Clear();
		newMessage = 0;
	}
}
