/*
 * Shows one clan row in the search list: name, description, member count against quota,
 * requirements, points and a logo built from one packed id. Join is offered only when the clan
 * isn't full, the user has no clan tag and the type isn't Collaborative. Join checks the HQ level
 * before opening the confirm dialog. showClanInfo rebuilds a ClanData from the stored object and
 * opens the info panel, which returns to the SearchClan tab.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SearchClanItem : MonoBehaviour
{
    [Header("Join Button")]
    public Button button_join;
    public Text join_text;

    [Header("Logo")]
    public Image bg;
    public Image border;
    public Image icon;

    [Header("Text")]
    public Text name_text, type_text,member_text, point_text;
    public TextPic require_text;

    private string _clanTag;
    private ISFSObject _clanData;

    public void setData(ISFSObject clanData)
    {
        join_text.text = new JoinLanguage().getText();
        int total = clanData.GetSFSArray("members").Count;
        int cap = clanData.GetInt("quota");
        member_text.text = total + "/" + cap;

        // Check Clan Join
        if (total >= cap || !string.IsNullOrEmpty(UserController.getUserClanTag(SmartFoxConnection.getMe())))
        {
            // Example: 30/30 members hides Join, and so does the current user already holding a
            // clan tag.
            button_join.gameObject.SetActive(false);
        }
        name_text.text = clanData.GetUtfString("ns");
        string typeClan = ClanManager.getTypeClan(clanData.GetInt("ti"));
        string clanTag = clanData.GetUtfString("ts");
        type_text.text = clanData.GetUtfString("ds");
        type_text.gameObject.SetActive(!string.IsNullOrEmpty(type_text.text));

        int requireLv = clanData.GetInt("required_lv");
        int requireVp = clanData.GetInt("required_vp");
        string requirementLabel = new RequirementLanguage().getText();
        // Puts the localized label before the level and VP values. The &lv; and &vp; tokens are
        // left for TextPic to handle.
        require_text.text = string.Format("{0} &lv;   {1}   &vp;   {2}", requirementLabel, requireLv, requireVp);
        // The Join listener is attached only for types other than Collaborative. Those rows hide
        // the button, even if the checks above left it visible.
        int type = clanData.GetInt("ti");
        if (
           type != (int)ClanTypeEnum.Collaborative)
        {
            button_join.onClick.AddListener(() =>
            {
                spawnPopUp(clanTag, requireLv, requireVp);
            });
        }
        else
        {
            button_join.gameObject.SetActive(false);
        }
        // One "li" value supplies all three layers through ClanManager's id getters. The
        // foreground goes into border and the middle into icon.
        int logo = clanData.GetInt("li");
        bg.sprite = ClanManager.getLogoBackground(ClanManager.getBackgroundID(logo));
        border.sprite = ClanManager.getLogoForeground(ClanManager.getForegroundID(logo));
        icon.sprite = ClanManager.getLogoMiddle(ClanManager.getMiddleID(logo));
        point_text.text = "  " + clanData.GetInt("pi");

        _clanTag = clanData.GetUtfString("ts");
        _clanData = clanData;
    }

    /// <summary>
    /// Refuses with a notice while the HQ level is below the "Clan Require HQ" constant. Otherwise
    /// it shows the join confirmation on the overlay canvas.
    /// </summary>
    private void spawnPopUp(string clanTag, int requireLv, int requireVp)
    {
        int hqRequire = BattleConstant.getInt("Clan Require HQ");
        // If Your HQ < Level Require => Not Open
        if (BuildingManager.instance.hqLevel < hqRequire)
        {
            new ClanRequireHQAdapter(hqRequire).show();
            return;
        }

        ConFirmJoinClanDialogAdapter adap = new ConFirmJoinClanDialogAdapter(clanTag, requireLv, requireVp);
        TwoButtonDialog.static_Show(adap, OverlayCanvasController.getIns().transform);
    }

    /// <summary>
    /// Seeds ClanData with the "pi" value as score and the tag under "m", then applies the full
    /// stored object with setData.
    /// </summary>
    public void showClanInfo()
    {
        ISFSObject tmpSFO = SFSObject.NewInstance();
        tmpSFO.PutInt("score", _clanData.GetInt("pi"));
        tmpSFO.PutUtfString("m", _clanTag);
        ClanData dataTmp = new ClanData(tmpSFO);
        dataTmp.setData(_clanData);
        ShowClanInfoPanel.instance.showClanInfoByData(dataTmp, ClanComebackTab.SearchClan);
    }
}
