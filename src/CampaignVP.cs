/*
 * Shows the clan's campaign points against the campaign's "force_point" target as
 * "current/target", or "target/target" once ClanCampaignManager reports the capital won. It
 * refreshes on campaign-id changes and on completed-land notices, and hides itself with an empty
 * label when there is no campaign. Of the four land callbacks, only OnCompletedNotifyAllLands does
 * anything.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class CampaignVP : MonoBehaviour, ICampaignIdChangedHandler, IClanLandCallback
{
    private Transform myTransform;
    private Text text;

    private void Awake()
    {
        myTransform = transform;
        text = myTransform.Find("Text").GetComponent<UnityEngine.UI.Text>();
        ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
        // Passed -3 and "land"; OnCompletedNotifyAllLands still checks the prefix itself before it
        // refreshes.
        ClanCampaignManager.instance.addClanCampaignCallback(this, -3, "land");
    }

    private void OnDestroy()
    {
        ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
        ClanCampaignManager.instance.removeClanCampaignCallback(this);
    }

    private void updateUI(int campaignId)
    {
        ISFSObject campaign = ClanCampaignManager.instance.getCampaignData(campaignId);
        if (campaign != null)
        {
            // The object is shown again only when campaign data exists; otherwise its visibility
            // and text stay as they were.
            myTransform.gameObject.SetActive(true);
            text.text = ClanCampaignManager.instance.getCampaignPoint() + "/" + campaign.GetInt("force_point");
        }
    }

    private void winCapital(int campaignId)
    {
        ISFSObject campaign = ClanCampaignManager.instance.getCampaignData(campaignId);
        if (campaign != null)
        {
            // A won capital shows a full bar, e.g. force_point 300 reads "300/300" whatever the
            // point count; unlike updateUI, this path does not set the object active.
            string forcePoint = campaign.GetInt("force_point").ToString();
            text.text = forcePoint + "/" + forcePoint;
        }
    }

    public void OnCampaignIdChanged()
    {
        int campaignId = ClanCampaignManager.instance.campaignId;
        if (campaignId > 0)
        {
            if (ClanCampaignManager.instance.isWinCapital())
            {
                winCapital(campaignId);
            }
            else
            {
                updateUI(campaignId);
            }
        }
        else
        {
            // With no campaign the object is hidden and its text emptied.
            myTransform.gameObject.SetActive(false);
            text.text = string.Empty;
        }
    }

    public void OnLandDataChanged(int campaignId, int landId, String prefix, ISFSObject landData)
    {
    }

    public void OnLandIsAttacking(int campaignId, int landId, String prefix, bool landIsAttacking = true)
    {
    }

    public void OnWinLand(int campaignId, int landId, String prefix, ISFSObject landData)
    {
    }

    public void OnCompletedNotifyAllLands(int campaignId, int landId, String prefix)
    {
        // Only notices with the "land" prefix refresh the score; all other prefixes are ignored.
        if (prefix.Equals("land"))
        {
            if (ClanCampaignManager.instance.isWinCapital())
            {
                winCapital(campaignId);
            }
            else
            {
                updateUI(campaignId);
            }
        }
    }
}
