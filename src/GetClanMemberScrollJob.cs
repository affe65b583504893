/*
 * Fetches a clan's scroll log and merges it into the cached member list. The job constructor sends
 * a clan_get_scroll_log message carrying the clan tag under "ts" and registers itself as the
 * callback. When perform receives that message, updateClanScroll sums the log entries per user tag
 * and passes each total to the matching ClanManager member through updateScroll. MemberScrollLog
 * wraps one entry, and GetClanMemberScrollMessage builds the request and keeps the returned "arr"
 * array.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;


public class GetClanMemberScrollJob : ICallbackPerform
{
    private string clanTag;
    /// <summary>
    /// Per-user totals for this job. The list starts empty and only grows, with one entry per
    /// distinct tag.
    /// </summary>
    private List<MemberScrollLog> memberLog = new List<MemberScrollLog>();

    public GetClanMemberScrollJob(string clanTag)
    {
        this.clanTag = clanTag;
        (new GetClanMemberScrollMessage(this.clanTag)).addCallback(this).exe();
    }

    public void perform(object o)
    {
        if (o is GetClanMemberScrollMessage)
        {
            updateClanScroll(((GetClanMemberScrollMessage)o).clanScrolls);
        }
    }

    void updateClanScroll(ISFSArray clanScroll)
    {
        for (int i = 0; i < clanScroll.Count; i++)
        {
            ISFSObject o = clanScroll.GetSFSObject(i);
            MemberScrollLog log = new MemberScrollLog(o);
            // This local memberLog shadows the field and holds the existing total for this user,
            // if there is one. For example, entries (A,3), (B,1), (A,2) leave A at 5 and B at 1.
            MemberScrollLog memberLog = getMemberScroll(log.u);
            if (memberLog == null)
            {
                this.memberLog.Add(log);
            }
            else
            {
                memberLog.addScroll(log.scroll);
            }
            
        }

        // Members whose tag does not appear in the log keep their current scroll value.
        List<ClanMember> listMembers = ClanManager.instance.listMembers;
        for (int i = 0; i < listMembers.Count; i++)
        {
            for (int j = 0; j < memberLog.Count; j++)
            {
                if (listMembers[i].memberTag.Equals(memberLog[j].u))
                {
                    listMembers[i].updateScroll(memberLog[j].scroll);
                }
            }
        }
    }

    MemberScrollLog getMemberScroll(string u)
    {
        for (int i = 0; i < memberLog.Count; i++)
        {
            if (memberLog[i].u.Equals(u))
                return memberLog[i];
        }

        return null;
    }

}

public class MemberScrollLog
{
    public MemberScrollLog(ISFSObject o)
    {
        t = o.GetLong("t");
        u = o.GetUtfString("u");
        scroll = o.GetInt("sroll");
    }

    public long t { get; private set; }

    public string u { get; private set; }

    public int scroll { get; private set; }

    /// <summary>
    /// Used to add later entries for the same user into the first entry seen.
    /// </summary>
    public void addScroll(int scroll)
    {
        this.scroll = this.scroll + scroll;
    }
}

public class GetClanMemberScrollMessage : BaseMessageObject
{
    public GetClanMemberScrollMessage(string clanTag)
    {
        this.clanTag = clanTag;
    }

    public string clanTag { get; private set; }

    public ISFSArray clanScrolls { get; private set; }

    protected override string command
    {
        get
        {
            return "clan_get_scroll_log";
        }
    }

    protected override bool onExtensionResponse(string cmd, ISFSObject o)
    {
        clanScrolls = o.GetSFSArray("arr");
        return base.onExtensionResponse(cmd, o);
    }

    protected override ISFSObject createMessage()
    {
        ISFSObject sendObject = SFSObject.NewInstance();
        // The request carries only the clan tag.
        sendObject.PutUtfString("ts", clanTag);
        return sendObject;
    }
}
