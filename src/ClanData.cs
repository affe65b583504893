/*
 * Holds one clan's display data for the clan screens, filled in up to three ways. The ISFSObject
 * constructor takes just the tag ("m") and score ("score") and leaves isSetData false until
 * setData copies the full detail object. The string constructor copies the player's own clan from
 * ClanManager, but only when the tag matches. The parameter-only constructor builds an empty
 * placeholder marked as both set and waiting. Logo parts are always derived from logoId through
 * ClanManager, so backgroundId, foregroundId and iconId stay consistent with it.
 */
using Sfs2X.Entities.Data;

public class ClanData
{
    public string clanName
    {
        get;
        private set;
    }

    public int clanPoint
    {
        get;
        private set;
    }

    public string clanTag
    {
        get;
        private set;
    }
    public int quota
    {
        get;
        private set;
    }

    public int logoId
    {
        get;
        private set;
    }
    public int backgroundId
    {
        get;
        private set;
    }
    public int foregroundId
    {
        get;
        private set;
    }
    public int iconId
    {
        get;
        private set;
    }
    public ISFSArray members
    {
        get;
        private set;
    }
    public int noMember
    {
        get;
        private set;
    }
    public string description
    {
        get;
        private set;
    }
    public int scroll
    {
        get;
        private set;
    }
    public int requireLv
    {
        get;
        private set;
    }
    public int requireVp
    {
        get;
        private set;
    }
    public int type
    {
        get;
        private set;
    }
    public int opponentclanwar_ID
    {
        get;
        private set;
    }
    public int campaign_ID
    {
        get;
        private set;
    }
    public long campaign_endTime
    {
        get;
        private set;
    }

    public long clanwar_endTime
    {
        get;
        private set;
    }
    /// <summary>
    /// Keeps the whole object passed to setData, so keys without a property here can still be read
    /// from it; it stays null until setData runs.
    /// </summary>
    public ISFSObject data
    {
        get;
        private set;
    }

    /// <summary>
    /// False after the ISFSObject constructor and true after setData or the placeholder
    /// constructor; the string constructor leaves it unchanged.
    /// </summary>
    public bool isSetData;
    public bool isWaiting;

    public ClanData(ISFSObject data)
    {
        clanTag = data.GetUtfString("m");
        clanPoint = data.GetInt("score");
        isSetData = false;
        isWaiting = false;
    }

    /// <summary>
    /// Placeholder with no clan fields: strings stay null and numbers stay zero, and the argument
    /// is never read.
    /// </summary>
    public ClanData(int rankWaiting = 999)
    {
        isSetData = true;
        isWaiting = true;
    }

    /// <summary>
    /// Fields are filled only when clanTag equals ClanManager's current tag; any other tag yields
    /// an object with every property at its default. clanTag must not be null, since Equals is
    /// called on it.
    /// </summary>
    public ClanData(string clanTag)
    {
        if (clanTag.Equals(ClanManager.instance.getClanTag()))
        {
            clanName = ClanManager.instance.getClanName();
            clanPoint = ClanManager.instance.getClanPoint();
            this.clanTag = ClanManager.instance.getClanTag();
            quota = ClanManager.instance.getClanQuota();
            logoId = ClanManager.instance.getClanLogo();
            backgroundId = ClanManager.getBackgroundID(logoId);
            foregroundId = ClanManager.getForegroundID(logoId);
            iconId = ClanManager.getMiddleID(logoId);
            // Here members holds only member tags as UTF strings, not the member objects setData
            // stores, so noMember equals ClanManager.listMembers.Count.
            members = SFSArray.NewInstance();
            for (int i = 0; i < ClanManager.instance.listMembers.Count; i++)
            {
                ClanMember member = ClanManager.instance.listMembers[i];
                members.AddUtfString(member.memberTag);
            }
            noMember = members.Count;
        }
    }

    public void setData(ISFSObject dataTopClan)
    {
        this.data = dataTopClan;
        clanName = dataTopClan.GetUtfString("ns");
        quota = dataTopClan.GetInt("quota");
        logoId = dataTopClan.GetInt("li");
        backgroundId = ClanManager.getBackgroundID(logoId);
        foregroundId = ClanManager.getForegroundID(logoId);
        iconId = ClanManager.getMiddleID(logoId);
        description = dataTopClan.GetUtfString("ds");
        scroll = dataTopClan.GetInt("scroll");
        requireLv = dataTopClan.GetInt("required_lv");
        requireVp = dataTopClan.GetInt("required_vp");
        type = dataTopClan.GetInt("ti");
        opponentclanwar_ID = dataTopClan.GetInt("atk_cam_id");
        clanwar_endTime = dataTopClan.GetLong("def_end");
        campaign_ID = dataTopClan.GetInt("camp_id");
        campaign_endTime = dataTopClan.GetLong("cam_end");
        // The point value is replaced only when "pi" is present; otherwise the score read by the
        // ISFSObject constructor remains.
        if (dataTopClan.ContainsKey("pi"))
        {
            clanPoint = dataTopClan.GetInt("pi");
        }
        // A null "members" entry becomes an empty array, so members is never null after setData
        // and noMember is 0 in that case.
        if (!dataTopClan.IsNull("members"))
        {
            members = dataTopClan.GetSFSArray("members");
            noMember = members.Count;
        }
        else
        {
            members = SFSArray.NewInstance();
            noMember = 0;
        }
        isSetData = true;
    }
}
