/*
 * Requests one clan's details by tag and opens the clan dialog once they arrive. Both showClanInfo
 * overloads record the tag and the tab to return to (ChatDialog when none is given). They then
 * build a GetClanInfoMessage, register this lazily created singleton as its callback and execute
 * it. perform builds a ClanData from the tag and the reply and stores it in the static
 * topClanToShow for the dialog to read.
 */
using Sfs2X.Entities.Data;

public class ShowClanInfoData : ICallbackPerform
{
    private static ShowClanInfoData _instance;
    public ClanComebackTab comebackTab { get; private set; }
    private ClanMessages.GetClanInfoMessage getClanInfoMessage;
    public static ClanData topClanToShow;
    private string clanTagToShow = string.Empty;

    public static ShowClanInfoData instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShowClanInfoData();
            }
            return _instance;
        }
    }

    public static void showClanInfo(string clanTag)
    {
        instance._showClanInfo(clanTag);

    }

    public void _showClanInfo(string clanTag)
    {
        clanTagToShow = clanTag;
        comebackTab = ClanComebackTab.ChatDialog;
        getClanInfoMessage = new ClanMessages.GetClanInfoMessage(clanTag, clanTag);
        getClanInfoMessage.addCallback(this).exe();
    }

    public static void showClanInfo(string clanTag, ClanComebackTab comebackTab)
    {
        instance._showClanInfo(clanTag, comebackTab);
    }

    public void _showClanInfo(string clanTag, ClanComebackTab comebackTab)
    {
        clanTagToShow = clanTag;
        this.comebackTab = comebackTab;
        getClanInfoMessage = new ClanMessages.GetClanInfoMessage(clanTag, clanTag);
        getClanInfoMessage.addCallback(this).exe();
    }

    public void perform(object o)
    {
        // Only the most recent message is accepted; a reply to a message replaced by a later
        // request is ignored.
        if (getClanInfoMessage == o)
        {
            ISFSObject dataTopClan = SFSObject.NewInstance();
            dataTopClan.PutUtfString("m", clanTagToShow);
            clanTagToShow = string.Empty;
            topClanToShow = new ClanData(dataTopClan);
            // topClanToShow is replaced even when the reply is null, but the dialog opens only
            // when a reply exists.
            if (getClanInfoMessage.output != null)
            {
                topClanToShow.setData(getClanInfoMessage.output);
                ClanDialog.show();
            }
        }
    }
}
