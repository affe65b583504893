/*
 * Drives the pop-up shown when a clan member row is tapped. setData fills in the name, scroll
 * count and turn indicators for the chosen member, the caller then enables individual action
 * buttons, and showPopup opens and positions the panel. The promote, demote and kick handlers each
 * play a click sound and open a two-button confirmation dialog built from the stored member, so
 * setData must run before any of them. hidePopup closes the panel and turns every action button
 * off again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ClanMemberAuthorizationDialog : MonoBehaviour
{ 
    public Text Text_promoteButton;
    public Text Text_demoteButton;
    public Text Text_kickoutButton;
    public Text Text_contentName;
	public TextPic Text_memberScroll;

    public Button btn_promoteButton;
    public Button btn_demoteButton;
    public Button btn_kickoutButton;
	public GameObject panel_ContentButton;

    [HideInInspector]
    public MyClanInfo myClanInfo;

    /// <summary>
    /// Row and member from the most recent setData call. The confirmation dialogs are built from
    /// these values.
    /// </summary>
    private ClanMemberItem clanMemberItem;
    private ClanMember clanMember;
    private Vector3 positionItem;
    public Transform myTransform;
    public RectTransform rect;

	[Header("Member Turn")]
	public GameObject memberTurnPanel;
	public System.Collections.Generic.List<GameObject> listMemberTurn;

	[Header("War Turn")]
	public GameObject warTurnPanel;
	public System.Collections.Generic.List<GameObject> listWarTurn;
	
    private void Start()
    {
        // Button captions are read from the language adapters once, when the component starts.
        Text_promoteButton.text = new PromoteToViceLeaderButtonLanguage().getText();
        Text_demoteButton.text = new DemoteToMemberButtonLanguage().getText();
        Text_kickoutButton.text = new KickButtonLanguage().getText();
    }


    public void clanKick()
    {
        addSoundButtonClick();

        ConfirmClanKickDialogAdapter confirmClanKickDialogAdapter = new ConfirmClanKickDialogAdapter(clanMember, panel_ContentButton);
		TwoButtonDialog.static_Show(confirmClanKickDialogAdapter, OverlayCanvasController.getIns().transform);
    }

    public void clanDemote()
    {
        addSoundButtonClick();

		// The demote confirmation is built with role 1 for the stored member.
		ConfirmClanDemoteDialogAdapter confirmClanDemoteDialogAdapter = new ConfirmClanDemoteDialogAdapter(clanMember, 1, panel_ContentButton);
		TwoButtonDialog.static_Show(confirmClanDemoteDialogAdapter, OverlayCanvasController.getIns().transform);
    }

    public void clanPromote()
    {
        addSoundButtonClick();

		// The promote confirmation passes role 8 and also the row, which the kick and demote
		// dialogs do not receive.
		ConfirmClanPromoteDialogAdapter confirmClanPromoteDialogAdapter = new ConfirmClanPromoteDialogAdapter(clanMember, clanMemberItem, 8, panel_ContentButton);
		TwoButtonDialog.static_Show(confirmClanPromoteDialogAdapter, OverlayCanvasController.getIns().transform);
    }

    private void addSoundButtonClick()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
    }

    /// <summary>
    /// Shows the popup.
    /// </summary>
    /// <param name="posItem">Position item.</param>
    public void showPopup(Vector3 posItem)
    {
		panel_ContentButton.SetActive(true);
        // Positioning runs in a coroutine that waits for the end of the frame, so it reads the
        // panel's rect after the panel has been activated.
        StartCoroutine(setPosition(posItem));
		GameUtils.punchScalePopup(panel_ContentButton);
    }

    public void showPromoteButton(bool enable)
    {
        btn_promoteButton.gameObject.SetActive(enable);
    }

    public void showDemoteButton(bool enable)
    {
        btn_demoteButton.gameObject.SetActive(enable);
    }

    public void showKickoutButton(bool enable)
    {
        btn_kickoutButton.gameObject.SetActive(enable);
    }

    public void hideAllButtons()
    {
        btn_promoteButton.gameObject.SetActive(false);
        btn_demoteButton.gameObject.SetActive(false);
        btn_kickoutButton.gameObject.SetActive(false);
    }

    public void hidePopup()
    {
		panel_ContentButton.SetActive(false);
        hideAllButtons();
    }

    public void setData(ClanMemberItem clanMemberItem, ClanMember clanMember)
    {
        this.clanMemberItem = clanMemberItem;
        this.clanMember = clanMember;        
        Text_contentName.text = this.clanMember.memberName;
		Text_memberScroll.text = string.Format("&scroll;   {0}", clanMember.memberScroll);

		// Member turn
		if(clanMember.memberTurn <= 0 || ClanCampaignManager.instance.campaignId <= 0)
		{
			// Hidden when memberTurn is 0 or below, or when the campaign id is not positive.
			memberTurnPanel.SetActive(false);
		}
		else
		{
			memberTurnPanel.SetActive(true);
			// Turns on the first memberTurn icons and hides the rest. For example, memberTurn 2
			// with four icons shows icons 0 and 1, and a count above the list size lights every
			// icon.
			for(int i = 0; i < listMemberTurn.Count; i++)
			{
				if(i + 1 <= clanMember.memberTurn)
				{
					listMemberTurn[i].SetActive(true);
				}
				else
				{
					listMemberTurn[i].SetActive(false);
				}
			}
		}
		


		// War turn
		if(clanMember.warTurn <= 0 || (ClanWarController.instance.clanwar_id <= 0 && ClanWarController.instance.oponent_clanwar_id <= 0))
		{
			// War turns show only if warTurn is positive and this clan's war id or the opponent's
			// war id is positive.
			warTurnPanel.SetActive(false);
		}
		else
		{
			warTurnPanel.SetActive(true);
			// Uses the same counting as the member turn icons, driven by warTurn.
			for(int i = 0; i < listWarTurn.Count; i++)
			{
				if(i + 1 <= clanMember.warTurn)
				{
					listWarTurn[i].SetActive(true);
				}
				else
				{
					listWarTurn[i].SetActive(false);
				}
			}
		}
    }

    IEnumerator setPosition(Vector3 posItem)
    {
        // Waits for the end of the frame, so the position is applied after that frame's layout.
        yield return new WaitForEndOfFrame();

        positionItem = posItem;
        // Screen.height / 3 is integer division, e.g. 1920 gives 640. A row at or below that line
        // raises the panel by its own height, otherwise the panel keeps the row's y.
        if (posItem.y > Screen.height / 3)
        {
            positionItem.y = posItem.y;
        }
        else
            positionItem.y = posItem.y + rect.rect.height;
        // On the right half the panel shifts left by its width. For example, on a 1080-wide
        // screen, an item at x 800 with a 300-wide panel lands at x 500.
        if (posItem.x < Screen.width / 2)
        {
            positionItem.x = posItem.x;
        }
        else
            positionItem.x = posItem.x - rect.rect.width;
        myTransform.position = positionItem;
    }

}
