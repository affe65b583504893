/// <summary>
/// Told when a player joins or leaves the clan room.
/// </summary>
public interface OnUserClanCallback {
	void OnJoinClanRoom(string playerTag, bool isItMe);
	void OnLeaveClanRoom(string playerTag, bool isItMe);
}
