/*
 * Keeps a label on this object showing the current campaign's name after a localized prefix, or a
 * prompt to choose a campaign when the id is zero or below; it changes only when
 * OnCampaignIdChanged runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class CampaignInfo : MonoBehaviour, ICampaignIdChangedHandler
{
    private Transform myTransform;
    private Text text;

    private void Awake()
    {
        myTransform = transform;
        text = myTransform.GetComponent<UnityEngine.UI.Text>();
        ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
    }

    private void OnDestroy()
    {
        ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
    }

    public void OnCampaignIdChanged()
    {
        if (ClanCampaignManager.instance.campaignId > 0)
        {
            ISFSObject campaign = ClanCampaignManager.instance.getCampaignData(ClanCampaignManager.instance.campaignId);
            // If there is no data for the id, the label keeps its earlier text.
            if (campaign != null)
            {
                string campaignName = campaign.GetUtfString("name");
                text.text = new CampaignInfoLanguage().getText() + campaignName;
            }
        }
        else
        {
            text.text = new SelectCampaignToStartLanguage().getText();
        }
    }
}
