using Sfs2X.Entities.Data;

/// <summary>
/// Told the unread count and the newest message of the global chat.
/// </summary>
public interface OnNewMessage {
	void OnChangeValue(int newMessage);
	void OnNewMessage(ISFSObject message);
}
