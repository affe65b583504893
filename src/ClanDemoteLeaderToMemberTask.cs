/*
 * Gives another member role 9 and, only after the server acknowledges that promotion, sets the
 * current holder to role 1 with a second promote request.
 */
using UnityEngine.Events;

public class ClanDemoteLeaderToMemberTask 
{
	private ClanMember memberPromoted;
	private ClanMember memberLeader;

	public ClanDemoteLeaderToMemberTask(ClanMember memberLeader, ClanMember memberPromoted)
	{
        this.memberPromoted = memberPromoted;
        this.memberLeader = memberLeader;
        // The demotion is passed as the completion callback, so it is only sent once the first
        // request's clanPromote reply has arrived.
        new ClanPromoteMemberTask(this.memberPromoted, 9, () => { demoteLeaderToMember(); });
    }

    public void demoteLeaderToMember()
    {
        new ClanPromoteMemberTask(memberLeader, 1, null);
    }
}
