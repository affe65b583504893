using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// Told when the member list of the player's clan is loaded, and when a member's role changes.
/// </summary>
public interface OnClanMemberCallback {
	void OnClanMemberChanged(ISFSArray array);
	void OnClanMemberInFoChanged(List<ClanMember> array);
	void OnClanMemberRoleChanged(List<ClanMember> array);
}
