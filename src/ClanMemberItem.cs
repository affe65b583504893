/*
 * Represents one row of the clan member list. setData stores the owning MyClanInfo, the shared
 * authorization dialog and the member, then fills in the level, name, role, VP and the online or
 * last-login fields. Clicking the row notifies the parent, loads this member into the dialog,
 * enables the buttons the current user's role allows for this member, highlights the row and opens
 * the dialog. The parent's callbacks, OnMemberItemCallback and OnClanMemberRoleChanged, clear the
 * highlight and close the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ClanMemberItem : MonoBehaviour, ClanMemberItemCallback
{
    public Button btnMemberItem;
    public Image bgContent;
    public Text text_MemberLv;
    public Text text_MemberName;
    public Text text_MemberDuty;
    public Text text_MemberVP;
    public Text text_MemberLastLoginTime;
    public Transform anchor2ShowAuthorizationPopup;

    private ClanMember clanMember;
    private MyClanInfo parent;

    private ClanMemberAuthorizationDialog authenticationPanel;

    public Color colorSelecting;
    public Color defaultColor;

    public GameObject go_OnlineIcon;

    private void Start()
    {
        addListener2ClickOnRow();
    }

    public void setData(MyClanInfo parent, ClanMemberAuthorizationDialog authenticationPanel, ClanMember member)
    {
        this.parent = parent;
        this.clanMember = member;
        this.authenticationPanel = authenticationPanel;

        updateData(clanMember);
    }

    public void updateData(ClanMember mem)
    {
        // The level is derived from the member's XP by UserController rather than stored.
        text_MemberLv.text = UserController.convert2Lv(mem.memberXP).ToString();
        text_MemberName.text = mem.memberName;
        text_MemberDuty.text = ClanManager.getRoleFromInt(mem.memberRole);
        text_MemberVP.text = mem.memberVP.ToString();
        setMemberLastLoginTime(mem);
    }

    private void setMemberLastLoginTime(ClanMember mem)
    {
        go_OnlineIcon.SetActive(mem.IsOnline);
        text_MemberLastLoginTime.gameObject.SetActive(!mem.IsOnline);
        if (!mem.IsOnline)
        {
            // The gap between now and the last login is divided by 1000 before formatting, so a
            // gap of 90000 becomes 90.
            text_MemberLastLoginTime.text = GameUtils.formatDateTime((GameUtils.getCurrentTimeJava() - mem.memberLastLoginTime) / 1000, false);
        }
    }

    private void addListener2ClickOnRow()
    {
        // The click handler is attached in Start, so clicks only work once the component has
        // started.
        btnMemberItem.onClick.AddListener(() => { onClickRow(); });
    }

    private void removeListener2ClickOnRow()
    {
        if (parent != null)
        {
            parent.removeMemberItemCallback(this);
            btnMemberItem.onClick.RemoveListener(() => { onClickRow(); });
        }
    }

    private void onClickRow()
    {
        // Rows given no dialog ignore clicks.
        if (authenticationPanel == null)
            return;

        parent.notifyMemberItemCallback();

        // The dialog receives this member before setAuthorization enables buttons, so those
        // buttons apply to this member.
        authenticationPanel.setData(this, clanMember);
        // setAuthorization returns true in every case, so the row is highlighted and the dialog
        // opens even when no button was enabled.
        if (setAuthorization())
        {
            bgContent.color = colorSelecting;
            authenticationPanel.showPopup(anchor2ShowAuthorizationPopup.position);
        }
    }

    /// <summary>
    /// Compares the current user's role with the target's role. Role 1 may only demote a role 9
    /// member whose last login canKickLeader accepts. Role 8 may do the same, kick roles 1 and 0,
    /// and promote role 1. Role 9 may demote and kick another role 9 or a role 8, promote and kick
    /// role 1, and kick role 0. A user targeting their own row gets nothing, and other viewer roles
    /// enable nothing while leaving showPopup true.
    /// </summary>
    private bool setAuthorization()
    {
        int myRole = UserController.getUserRole(SmartFoxConnection.getMe());
        bool showPopup = true;
        if (myRole == 1)
        {
            if (clanMember.memberRole == 9)
            {
                if (ClanManager.instance.canKickLeader(clanMember.memberLastLoginTime))
                {
                    authenticationPanel.showDemoteButton(true);
                }
                else
                {
                    showPopup = false;
                }
            }
            else
            {
                showPopup = false;
            }
        }
        else if (myRole == 8)
        {
            if (clanMember.memberRole == 9)
            {
                if (ClanManager.instance.canKickLeader(clanMember.memberLastLoginTime))
                {
                    authenticationPanel.showDemoteButton(true);
                }
                else
                {
                    showPopup = false;
                }
            }
            else if (clanMember.memberRole == 8 && clanMember.memberTag != SmartFoxConnection.playerTag)
            {
                showPopup = false;
            }
            else if (clanMember.memberRole == 1)
            {
                authenticationPanel.showKickoutButton(true);
                authenticationPanel.showPromoteButton(true);
            }
            else if (clanMember.memberRole == 0)
            {
                authenticationPanel.showKickoutButton(true);
            }
            else
            {
                showPopup = false;
            }
        }
        else if (myRole == 9)
        {
            if (clanMember.memberRole == 9 && clanMember.memberTag != SmartFoxConnection.playerTag)
            {
                authenticationPanel.showDemoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else if (clanMember.memberRole == 8)
            {
                authenticationPanel.showDemoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else if (clanMember.memberRole == 1)
            {
                authenticationPanel.showPromoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else if (clanMember.memberRole == 0)
            {
                authenticationPanel.showKickoutButton(true);
            }
            else
            {
                showPopup = false;
            }
        }
        
        // When no action applies, all three buttons are turned off explicitly.
        if(!showPopup)
        {
            authenticationPanel.showPromoteButton(false);
            authenticationPanel.showKickoutButton(false);
            authenticationPanel.showDemoteButton(false);
        }
        
        return true;
    }

    #region Call back Member Item
    public void OnMemberItemCallback()
    {
        bgContent.color = defaultColor;
        // hidePopup also switches off every action button, so the next click starts from none.
        authenticationPanel.hidePopup();
    }

    public void OnClanMemberRoleChanged()
    {
        // Refreshes from the same ClanMember object, so its fields must already hold the new role
        // before this is called.
        updateData(clanMember);
        bgContent.color = defaultColor;
        authenticationPanel.hidePopup();
    }
    #endregion

    void OnDestroy()
    {
        // Unregisters from the parent when destroyed. Nothing is done if setData never set a
        // parent.
        removeListener2ClickOnRow();
    }
}
