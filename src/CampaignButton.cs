/*
 * Shows this button only while ClanManager has a clan room, and switches to the campaign scene on
 * click. It hands itself to ClanManager for join and leave events tied to the local player's tag
 * and to ClanCampaignManager for campaign-id changes, and removes both in OnDestroy.
 */
using System;
using UnityEngine;

public class CampaignButton : MonoBehaviour, OnUserClanCallback, ICampaignIdChangedHandler
{
    public Transform transform_CampaignIsHappening;

    private void Awake()
    {
        ClanManager.instance.addUserClanCallback(this, SmartFoxConnection.playerTag, true, true);
        ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
    }

    private void OnDestroy()
    {
        ClanManager.instance.removeUserClanCallback(this);
        ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
    }

    /// <summary>
    /// Visibility follows clanRoom alone, not whose join or leave event arrived.
    /// </summary>
    private void checkToShowCampaignButton()
    {
        if (ClanManager.instance.clanRoom != null)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void onClick()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);
        // The one-second delay lets the cloud cover close before the scene changes; Invoke finds
        // turnOnChangeScene by its name string, so renaming that method stops the switch.
        Invoke("turnOnChangeScene", 1f);
    }

    private void turnOnChangeScene()
    {
        // Set before the scene loads, so readers such as CampaignScoutLandPopup's setNote see that
        // the campaign map is being viewed.
        RuntimeCenterData.isViewCampaignMap = true;
        ScreenManager.ShowCampaignScene();
    }

    public void OnJoinClanRoom(String playerTag, bool isItMe)
    {
        checkToShowCampaignButton();
    }

    public void OnLeaveClanRoom(String playerTag, bool isItMe)
    {
        checkToShowCampaignButton();
    }

    void ICampaignIdChangedHandler.OnCampaignIdChanged()
    {
        // The in-progress marker shows only while the campaign id is above zero.
        transform_CampaignIsHappening.gameObject.SetActive(ClanCampaignManager.instance.campaignId > 0);
    }
}
