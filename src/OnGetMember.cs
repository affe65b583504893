/*
 * Interface with a single callback, OnReceiveMember, that hands implementers a ClanMember list.
 */
using System.Collections.Generic;

public interface OnGetMember {
	void OnReceiveMember(List<ClanMember> array);
}
