/// <summary>
/// Lets a listener hear from a member item and about role changes.
/// </summary>
public interface ClanMemberItemCallback {
	void OnMemberItemCallback();
	void OnClanMemberRoleChanged();
}
