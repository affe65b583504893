/*
 * Drives the panel for the player's own clan: header fields, logo, requirement line, member list,
 * and the invite and edit buttons. In Awake it subscribes to ClanManager's clan-info, user-clan
 * and member callbacks, and ClanManager pushes each changed value into the matching On... method,
 * which writes the text or sprite; OnDestroy unsubscribes all three. Member rows are instantiated
 * from memberItem under content and tracked in listMemberItem, so clearContent can destroy them
 * before bornMember rebuilds them. When the player's own membership disappears or they leave the
 * clan room, the panel hides and the default clan panel takes over.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyClanInfo : MonoBehaviour, OnClanInfoCallback, OnClanMemberCallback, OnUserClanCallback
{
    [Header("Panel link")]
    public SetClanInfo setclaninfo;
    public ClanDialog clanDialog;
    public DefaultClanPanel normalPanel;
    public ClanMemberAuthorizationDialog authorizationPanel;

    [Header("Button")]
    public GameObject editbutton;

    [Header("Clan Info")]
    public Text clanName_text;
    public Text clanDes_text;
    public Text clanPoint_text;
    public Text clanScroll_text;
    public Text clanTag_text;
    public Text clanRequest_text;
    public Text clanType_text;
    public Text clanQuota_text;

    [Header("Logo")]
    public Image BG;
    public Image FG;
    public Image MD;

    [Header("Content & Item")]
    public GameObject content;
    public GameObject memberItem;
    private List<ClanMemberItem> listMemberItem = new List<ClanMemberItem>();

    [Header("Text Language")]
    public Text clanPointText;
    public Text clanScrollText;
    public Text clanTagText;
    public Text membersText;
    public Text requirementText;
    public Text entryTypeText;
    public Text leaveButtonText;
    public Text editeButtonText;
    public Text inviteNewMemText;

    private int requireLv;
    private int requireVp;

    private static MyClanInfo _instance;

    public static MyClanInfo instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// Must be called before instance is read. It also hides the edit button until born finds the
    /// player listed with role 9.
    /// </summary>
    public void setInstance()
    {
        _instance = this;
        editbutton.SetActive(false);
    }

    void Awake()
    {
        ClanManager.instance.addClanInfoCallback(this, true);
        ClanManager.instance.addUserClanCallback(this, SmartFoxConnection.playerTag, true, true);
        ClanManager.instance.addClanMemberCallback(this, true);
    }

    /// <summary>
    /// Hides the default panel before activating this one. Invite text visibility is re-evaluated
    /// on every show, and a GetClanMemberScrollJob is started for the current tag.
    /// </summary>
    public void show()
    {
        clanTag_text.text = ClanManager.instance.getClanTag();
        normalPanel.hide();
        gameObject.SetActive(true);
        setLanguage4Dialog();
        showInviteMember();
        new GetClanMemberScrollJob(ClanManager.instance.getClanTag());
    }

    void setLanguage4Dialog()
    {
        clanPointText.text = new ClanGloryLanguage().getText();
        clanScrollText.text = new ClanScrollLanugage().getText();
        clanTagText.text = new ClanTagLanguage().getText();
        membersText.text = new MembersTextLanguage().getText();
        requirementText.text = new RequirementLanguage().getText();
        entryTypeText.text = new EntryTypeLanguage().getText();
        leaveButtonText.text = new LeaveButtonLanguage().getText();
        editeButtonText.text = new EditLanguange().getText();
        inviteNewMemText.text = new InviteMemberToJoinLanguage().getText();
    }

    public void hide()
    {
        gameObject.SetActive(false);
        authorizationPanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys every row's GameObject and then empties the list, so later notifications never
    /// reach destroyed rows.
    /// </summary>
    public void clearContent()
    {
        if (listMemberItem.Count > 0)
        {
            for (int i = 0; i < listMemberItem.Count; i++)
            {
                Destroy(listMemberItem[i].gameObject);
            }
            listMemberItem.Clear();
        }
    }

    /// <summary>
    /// Two passes over ClanManager.listMembers: the first creates rows only for role 9, the second
    /// for everyone else, so role-9 rows come first under content. Call clearContent first, or rows
    /// are duplicated.
    /// </summary>
    public void bornMember()
    {
        //Boss clan
        for (int i = 0; i < ClanManager.instance.listMembers.Count; i++)
        {
            ClanMember member = ClanManager.instance.listMembers[i];
            if (member.memberRole == 9)
            {
                born(member);
            }
        }

        //List member
        for (int i = 0; i < ClanManager.instance.listMembers.Count; i++)
        {
            ClanMember member = ClanManager.instance.listMembers[i];
            if (member.memberRole != 9)
            {
                born(member);
            }
        }
    }

    void born(ClanMember member)
    {
        GameObject obj = Instantiate(memberItem);
        new SetParentJob(obj.transform, content.transform, false, false).exe();
        obj.transform.localScale = Vector3.one;
        ClanMemberItem item = obj.GetComponent<ClanMemberItem>();
        item.setData(this, authorizationPanel, member);
        listMemberItem.Add(item);
        // The edit button follows the player's own row only: it is visible when their role is 9
        // and hidden otherwise.
        if (member.IsItMe)
        {
            editbutton.SetActive(member.memberRole == 9);
        }
    }

    public void editClan()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        hide();
        setclaninfo.edit();
    }

    /// <summary>
    /// True when listMembers.Count has reached or passed the quota. For example, with a quota of
    /// 30, 30 members gives true and 29 gives false.
    /// </summary>
    private bool enoughMember()
    {
        if (ClanManager.instance.listMembers.Count < ClanManager.instance.getClanQuota())
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Invite text is shown only after the interval has passed since the stored last invite time.
    /// The remote setting is in seconds and is multiplied into milliseconds; a setting of 0 falls
    /// back to 1,800,000 ms. Example: with a last invite at 5,000,000 and a 0 setting, the text
    /// appears once serverTime exceeds 6,800,000.
    /// </summary>
    private void showInviteMember()
    {

        long LatestInviteMemberTime = long.Parse(PreferenceManager.getLatestInviteMemberTime());
        int invite_clanmember_interval = UARemoteSettings.getInt("send_clan_invite_chat_interval", 0) * 1000;
        if (invite_clanmember_interval == 0)
        {
            invite_clanmember_interval = 30 * 60 * 1000;//30 min
        }
        if (SmartFoxConnection.serverTime > LatestInviteMemberTime + invite_clanmember_interval)
        {
            inviteNewMemText.gameObject.SetActive(true);
        }
        else {
            inviteNewMemText.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Acts only while the clan is below quota. The time is saved before sending, so
    /// showInviteMember keeps the text hidden for the whole interval. The clan name and tag then go
    /// to the global channel, and a suggestion message is submitted.
    /// </summary>
    public void inviteNewMembers()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        if (!enoughMember())
        {
            PreferenceManager.saveLatestInviteMemberTime(SmartFoxConnection.serverTime);
            string nameClan = ClanManager.instance.getClanName();
            string tagClan = ClanManager.instance.getClanTag();
            GlobalService.sendMyClanCreateToGlobal(new SendClanCreateToGlobal(nameClan).getText(), tagClan);
            new ClanSuggestionMessages.SubmitClanSuggestionMessage().exe();

            //Invite clan member success
            new InviteSuccessNotify().show();
            inviteNewMemText.gameObject.SetActive(false);

        }
        else
        {
            new EnoughMembersInClanNotificationAdapter().show();
        }
    }

    public void leaveClan()
    {
        ConfirmClanLeaveDialogAdapter adapter = new ConfirmClanLeaveDialogAdapter();
        TwoButtonDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
    }

    /// <summary>
    /// Called by a row that removes itself, so listMemberItem no longer references it.
    /// </summary>
    public void removeMemberItemCallback(ClanMemberItem item)
    {
        listMemberItem.Remove(item);
    }

    public void notifyMemberItemCallback()
    {
        for (int i = 0; i < listMemberItem.Count; i++)
        {
            listMemberItem[i].OnMemberItemCallback();
        }
    }

    public void notifyClanMemberRoleChangedCallback()
    {
        for (int i = 0; i < listMemberItem.Count; i++)
        {
            listMemberItem[i].OnClanMemberRoleChanged();
        }
    }

    public void clickOnMyClanInfoRegion()
    {
        notifyMemberItemCallback();
    }

    public void OnClanNameChanged(string clanName)
    {
        clanName_text.text = clanName;
    }

    /// <summary>
    /// Shown as current member count over quota; for example, 12 members and a quota of 30 gives
    /// "12/30".
    /// </summary>
    public void OnClanQuotaChanged(int clanQuota)
    {
        clanQuota_text.text = ClanManager.instance.listMembers.Count + "/" + clanQuota;
    }

    public void OnClanDescriptionChanged(string des)
    {
        clanDes_text.text = des;
    }

    //Clan logo
    public void OnClanLogoChanged(int clanLogo)
    {
        int intBg = ClanManager.getBackgroundID(clanLogo);
        int intFg = ClanManager.getForegroundID(clanLogo);
        int intMd = ClanManager.getMiddleID(clanLogo);

        BG.sprite = ClanManager.getLogoBackground(intBg);
        FG.sprite = ClanManager.getLogoForeground(intFg);
        MD.sprite = ClanManager.getLogoMiddle(intMd);
    }

    //Clan Point
    public void OnClanPointChanged(int clanPoint)
    {
        // Five trailing spaces are appended to the value, the same padding the scroll text gets.
        clanPoint_text.text = clanPoint + "     ";
    }

    //Clan Scroll
    public void OnClanScrollChanged(int clanScroll)
    {
        clanScroll_text.text = clanScroll + "     ";
    }

    //Clan Entry
    public void OnClanEntryChanged(int clanEntry)
    {

    }

    //Clan Type

    public void OnClanTypeChanged(int clanType)
    {
        clanType_text.text = ClanManager.getTypeClan(clanType);
    }

    /// <summary>
    /// Level and VP arrive in separate callbacks, so each is cached and the line is rebuilt from
    /// both. The value not yet received shows as 0.
    /// </summary>
    public void OnRequireLvChanged(int requireLv)
    {
        this.requireLv = requireLv;
        setClanRequestText();
    }

    public void OnRequireVpChanged(int requireVp)
    {
        this.requireVp = requireVp;
        setClanRequestText();
    }

    private void setClanRequestText()
    {
        // The &lv; and &vp; tokens are written into the text as they are, after each number.
        clanRequest_text.text = string.Format("{0}&lv;     {1}&vp;  ", requireLv, requireVp);
    }


    public void OnClanMemberChanged(Sfs2X.Entities.Data.ISFSArray array)
    {

    }

    /// <summary>
    /// Ignored unless the MyClan tab is selected. If the changed list contains the player's tag,
    /// all rows are rebuilt, the quota text is refreshed when dataClanInfo exists, and show runs
    /// again; the method returns after the first match. Without a match, the panel switches to the
    /// default panel only if ClanManager.arrClanMember is empty.
    /// </summary>
    public void OnClanMemberInFoChanged(List<ClanMember> array)
    {
        if (clanDialog.selectedTabIndex == ClanDialog.tabs.MyClan)
        {
            for (int i = 0; i < array.Count; i++)
            {
                if (array[i].memberTag == SmartFoxConnection.playerTag)
                {
                    clearContent();
                    bornMember();
                    if (ClanManager.instance.dataClanInfo != null)
                    {
                        clanQuota_text.text = ClanManager.instance.listMembers.Count + "/" + ClanManager.instance.getClanQuota();
                    }
                    show();
                    return;
                }
            }
            if (ClanManager.instance.arrClanMember.Count == 0)
            {
                hide();
                normalPanel.show();
            }
        }
    }

    /// <summary>
    /// Each row is told to re-check roles, but only while the MyClan tab is selected.
    /// </summary>
    public void OnClanMemberRoleChanged(List<ClanMember> array)
    {
        if (clanDialog.selectedTabIndex == ClanDialog.tabs.MyClan)
        {
            notifyClanMemberRoleChangedCallback();
        }
    }

    public void OnCurrentPlayerState(string playerTag, bool isItMe, ClanPlayerState state)
    {
    }

    public void OnJoinClanRoom(string playerTag, bool isItMe)
    {
    }

    /// <summary>
    /// Only the player's own leave hides this panel; other members leaving change nothing here.
    /// </summary>
    public void OnLeaveClanRoom(string playerTag, bool isItMe)
    {
        if (isItMe)
        {
            hide();
            normalPanel.show();
        }
    }

    void removeEvent()
    {
        ClanManager.instance.removeClanInfoCallback(this);
        ClanManager.instance.removeClanMemberCallback(this);
        ClanManager.instance.removeUserClanCallback(this);
        
    }

    void OnDestroy()
    {
        removeEvent();
    }
}
