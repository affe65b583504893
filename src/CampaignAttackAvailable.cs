/*
 * Shows how many attacks a member has left as a row of child pips under "Panel", or a "Text" label
 * in their place when the turn count is zero. Awake sets the localized text, caches the panel and
 * hands this object to both of ClanCampaignManager's handler lists, and OnDestroy takes it off
 * both. The two callbacks toggle the same panel and label, so whichever runs last decides what
 * shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class CampaignAttackAvailable : MonoBehaviour, ICampaignIdChangedHandler, IMemberTurnCampaignChangedHandler
{
    private Transform trans_attackAvailable;

    private void Awake()
    {
        gameObject.GetComponent<UnityEngine.UI.Text>().text = new AttackAvailableLanguage().getText();
        // Cached once and reached by field in both callbacks, while the "Text" child is looked up
        // by name on every call.
        trans_attackAvailable = transform.Find("Panel");
        ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
        ClanCampaignManager.instance.addMemberTurnChangedHandler(this);
    }

    private void OnDestroy()
    {
        ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
        ClanCampaignManager.instance.removeMemberTurnChangedHandler(this);
    }

    public void OnCampaignIdChanged()
    {
        // An id above zero shows this object and the pip panel and hides the "Text" child; an id
        // of zero or below does the reverse and also hides this object itself.
        gameObject.SetActive(ClanCampaignManager.instance.campaignId > 0);
        transform.Find("Text").gameObject.SetActive(ClanCampaignManager.instance.campaignId <= 0);
        trans_attackAvailable.gameObject.SetActive(ClanCampaignManager.instance.campaignId > 0);
    }

    public void OnMemberTurnChanged(string playerTag, int memberTurn)
    {
        // A turn of zero swaps the pips for the "Text" label; the else branch re-enables the
        // panel and hides that label again.
        if (memberTurn == 0)
        {
            transform.Find("Text").gameObject.SetActive(true);
            trans_attackAvailable.gameObject.SetActive(false);
        }
        else
        {
            transform.Find("Text").gameObject.SetActive(false);
            trans_attackAvailable.gameObject.SetActive(true);
            for (int i = 0; i < trans_attackAvailable.childCount; i++)
            {
                // Child i is shown only when i < memberTurn, so a turn of 3 shows pips 0 to 2 and
                // hides the rest; a turn larger than the child count shows them all.
                bool active = i <= memberTurn - 1;
                trans_attackAvailable.GetChild(i).gameObject.SetActive(active);
            }
        }
    }
}
