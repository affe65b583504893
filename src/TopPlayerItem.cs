/*
 * Renders one leaderboard row. A row marked as waiting shows only the loading panel. Otherwise the
 * row shows rank, name, clan, level, victory points and online state, and keeps the player and
 * clan tag for its tap handlers.
 */
using GameUtil;
using System;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class TopPlayerItem :TableViewCell{

    public Text ranking;
    public Text userName;
    public Text userClan;
    public Text userLv;
    public Text userVp;
    public string strClanTag = null;
    public Image BG;
    public Image clanBg;
    public Image clanBorder;
    public Image clanIcon;
    public GameObject infoPanel;
    public GameObject loadingPanel;
    /// <summary>
    /// At least two sprites are needed: index 0 for offline and index 1 for online.
    /// </summary>
    public Sprite[] bgIcon;
    private TopPlayer topPlayer;
    public void setUserInfo(TopPlayer topPlayer , int row)
    {
        this.topPlayer = topPlayer;
        // A waiting entry only swaps panels, so the text fields and clan tag keep whatever the
        // reused cell showed before.
        if (topPlayer.isWaiting)
        {
            loadingPanel.SetActive(true);
            infoPanel.SetActive(false);
        }
        else
        {
            infoPanel.SetActive(true);
            loadingPanel.SetActive(false);
            // The background is shown only on odd rows, giving alternating stripes.
            if(row%2==0)
            {
                BG.enabled = false;
            }else
            {
                BG.enabled = true;
            }
            // Rank is one-based: row 0 shows "1".
            ranking.text = (row + 1).ToString();
            userName.text = topPlayer.nickname;
            userClan.text = topPlayer.clanName;
            int myLvExp = topPlayer.xp;
            // The level is derived from the player's XP rather than read directly.
            int Lv = UserController.convert2Lv(myLvExp);
            userLv.text = Lv.ToString();
            userVp.text = topPlayer.vp.ToString();
            strClanTag = topPlayer.clanTag;
            if (topPlayer.isOnline)
            {
                clanBg.sprite = bgIcon[1];
            }
            else
            {
                clanBg.sprite = bgIcon[0];
            }
        }
    }

    /// <summary>
    /// Only admin accounts react: the admin dialog is filled with this row's player tag and checked
    /// at once.
    /// </summary>
    public void checkPayment()
    {
        if (GameUtils.isAdminAccount())
        {
            AdminDialog adminDialog = AdminDialog.show();
            adminDialog.tag.text = topPlayer.playerTag;
            adminDialog.check();
        }
    }


    public void showClan()
    {
        // A tap does nothing when the row has no clan tag.
        if (!String.IsNullOrEmpty(strClanTag))
        {
            ShowClanInfoData.showClanInfo(strClanTag, ClanComebackTab.TopPlayer);
        }
    }
}
