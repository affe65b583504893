/*
 * Shows another clan's details with its member list and a join button, and returns to the screen
 * the player came from. showClanInfoByData fills the texts and logo from a ClanData, clears old
 * member rows and starts a GetMemberClanTask. That task later calls OnReceiveMember to create rows
 * and correct the member count. Join button visibility comes from isCanJoinClan, and joinClan
 * either explains the headquarters level requirement or opens a join confirmation. Destroying the
 * panel clears ShowClanInfoData.topClanToShow.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShowClanInfoPanel : MonoBehaviour, OnGetMember
{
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

    [Header("ClanDialog")]
    public ClanDialog clanDialog;

    [Header("Join Button")]
    public GameObject button_Join;
    public Text joinButtonText;

    private ClanData _clanData;

    private ClanComebackTab _tab;

    private static ShowClanInfoPanel _instance;

    public static ShowClanInfoPanel instance
    {
        get
        {
            return _instance;
        }
    }

    public void setInstance()
    {
        _instance = this;
    }

    void setLanguage4Dialog()
    {
        clanPointText.text = new ClanPointLanguage().getText();
        clanScrollText.text = new ClanScrollLanugage().getText();
        clanTagText.text = new ClanTagLanguage().getText();
        membersText.text = new MembersTextLanguage().getText();
        requirementText.text = new RequirementLanguage().getText();
        entryTypeText.text = new EntryTypeLanguage().getText();
        joinButtonText.text = new JoinLanguage().getText();
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A null clanData is ignored. _clanData is set before showJoinButton because isCanJoinClan
    /// reads it. The quota text first uses noMember from the data and is overwritten once the
    /// member task replies. The tab defaults to TopClan and decides where comeBack goes.
    /// </summary>
    public void showClanInfoByData(ClanData clanData, ClanComebackTab tab = ClanComebackTab.TopClan)
    {
        if (clanData != null)
        {
            _clanData = clanData;
            clanDialog.hideAll();
            clanDialog.turnOffAllTap();
            showJoinButton();
            clanName_text.text = clanData.clanName;
            clanQuota_text.text = string.Format("{0}/{1}", clanData.noMember, clanData.quota);
            clanDes_text.text = clanData.description;
            clanPoint_text.text = clanData.clanPoint + "     ";
            clanScroll_text.text = clanData.scroll + "     ";
            clanRequest_text.text = string.Format("{0}&lv;     {1}&vp; ", clanData.requireLv, clanData.requireVp);
            clanType_text.text = ClanManager.getTypeClan(clanData.type);
            clanTag_text.text = clanData.clanTag;

            int intBG = clanData.backgroundId;
            int intFG = clanData.foregroundId;
            int intMD = clanData.iconId;
            BG.sprite = ClanManager.getLogoBackground(intBG);
            FG.sprite = ClanManager.getLogoForeground(intFG);
            MD.sprite = ClanManager.getLogoMiddle(intMD);
            clearContent();
            gameObject.SetActive(true);
            new GetMemberClanTask(clanData.clanTag, this);

            _tab = tab;
        }
    }

    /// <summary>
    /// TopClan and SearchClan reopen their tab inside the dialog; ChatDialog closes the dialog and
    /// opens chat; TopPlayer only closes the dialog. Any other value does nothing.
    /// </summary>
    public void comeBack()
    {
        if (_tab == ClanComebackTab.TopClan)
        {
            clanDialog.clickTab(clanDialog.topClanInfo.gameObject);
        }
        else if (_tab == ClanComebackTab.SearchClan)
        {
            clanDialog.clickTab(clanDialog.searchClanInfo.gameObject);
        }
        else if (_tab == ClanComebackTab.ChatDialog)
        {
            clanDialog.closeDialog(clanDialog.gameObject);
            ChatDialog.show(OverlayCanvasController.getIns().transform);
        }
        else if (_tab == ClanComebackTab.TopPlayer)
        {
            clanDialog.closeDialog(clanDialog.gameObject);
        }
    }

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
    /// Rows are appended without clearing, relying on showClanInfoByData having cleared them. The
    /// count shown becomes the received list's size; for example, 18 members with a quota of 30
    /// gives "18/30".
    /// </summary>
    public void OnReceiveMember(List<ClanMember> array)
    {
        for (int i = 0; i < array.Count; i++)
        {
            ClanMember member = array[i];
            born(member);
        }
        clanQuota_text.text = string.Format("{0}/{1}", array.Count, _clanData.quota);
    }

    void born(ClanMember member)
    {
        GameObject obj = Instantiate(memberItem);
        new SetParentJob(obj.transform, content.transform, false, false).exe();
        obj.transform.localScale = Vector3.one;
        ClanMemberItem item = obj.GetComponent<ClanMemberItem>();
        item.setData(new MyClanInfo(), null, member);
        listMemberItem.Add(item);
    }

    /// <summary>
    /// Checks run in order and the first hit decides. Below the HQ level it returns true, so the
    /// button stays visible and joinClan can show the requirement. Otherwise it returns false when
    /// the player already has a clan, the clan is Collaborative, the clan is full, or the player is
    /// joining or creating a clan.
    /// </summary>
    bool isCanJoinClan()
    {
        int requireHQLevelJoinClan = BattleConstant.getInt("Clan Require HQ");
        if (BuildingManager.instance.hqLevel < requireHQLevelJoinClan)
        {
            debugLogJoinButton("Not enough HQ");
            return true;
        }

        //Check HaveClan
        if (SmartFoxConnection.haveClan)
        {
            debugLogJoinButton("You haved clan");
            return false;
        }

        //Check clanType
        if (_clanData.type == (int)ClanTypeEnum.Collaborative)
        {
            debugLogJoinButton("Clan ignore join");
            return false;
        }

        //Check member
        if (_clanData.noMember >= _clanData.quota)
        {
            debugLogJoinButton("Clan enough member");
            return false;
        }

        if (ClanManager.instance.currentPlayerState == ClanPlayerState.JoiningClan || ClanManager.instance.currentPlayerState == ClanPlayerState.CreatingClan)
        {
            debugLogJoinButton("You creating a clan or require join a clan");
            return false;
        }

        return true;
    }

    void debugLogJoinButton(string error)
    {
    }


    void showJoinButton()
    {
        button_Join.SetActive(isCanJoinClan());
    }

    /// <summary>
    /// The HQ check is repeated here because isCanJoinClan keeps the button visible for a low HQ.
    /// Only players who meet it get the confirmation, which receives the clan tag and its level and
    /// VP requirements.
    /// </summary>
    public void joinClan()
    {
        int requireHQLevelJoinClan = BattleConstant.getInt("Clan Require HQ");
        if (BuildingManager.instance.hqLevel < requireHQLevelJoinClan)
        {
            new ClanRequireHQAdapter(requireHQLevelJoinClan).show();
        }
        else
        {
            ConFirmJoinClanDialogAdapter adapter = new ConFirmJoinClanDialogAdapter(_clanData.clanTag, _clanData.requireLv, _clanData.requireVp);
            TwoButtonDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
    }

    /// <summary>
    /// Clearing the static ClanData drops its reference once the panel is gone.
    /// </summary>
    void OnDestroy()
    {
        ShowClanInfoData.topClanToShow = null;
    }
}
