/*
 * Counts down the seconds left in the current campaign in textTime, one tick per second. The
 * handler is registered only while the component is enabled. A positive campaign id triggers a
 * server-time fetch, after which updateUI turns the millisecond gap into seconds and starts the
 * repeating tick; a zero or lower id shows "0".
 */
using UnityEngine;
using UnityEngine.UI;

public class CampaignTime : MonoBehaviour, ICampaignIdChangedHandler
{
    public Text textTime;

    private long remainTime;

    private void OnEnable()
    {
        ClanCampaignManager.instance.addCampaignIdChangedHandler(this);
    }

    private void OnDisable()
    {
        ClanCampaignManager.instance.removeCampaignIdChangedHandler(this);
    }

    private void updateUI()
    {
        // Both times are in milliseconds: an end 90500 ms after server time gives 90 seconds,
        // because integer division drops the remainder.
        this.remainTime = (ClanCampaignManager.instance.campEndTime - SmartFoxConnection.serverTime) / 1000L;
        handleRemainTime();
    }

    public void handleRemainTime()
    {
        if (remainTime > 0L)
        {
            CancelInvoke("coolDownRemainTime");
            // Cancelling first keeps a single repeating tick even when a new id arrives during a
            // countdown.
            InvokeRepeating("coolDownRemainTime", 0f, 1f);
        }
        else
        {
            CancelInvoke("coolDownRemainTime");
            textTime.text = "0";
        }
    }

    public void coolDownRemainTime()
    {
        if (remainTime > 0L)
        {
            // The first tick runs at once and already shows one second less, e.g. 89 for 90.
            remainTime--;
            textTime.text = GameUtils.formatDateTime(remainTime, false);
        }
        else
        {
            // At zero the tick calls back here, which cancels it and writes "0".
            handleRemainTime();
        }
    }

    public void OnCampaignIdChanged()
    {
        if (ClanCampaignManager.instance.campaignId > 0)
        {
            new GetCurrentServerTimeTask("campTime", delegate
            {
                updateUI();
            });
        }
        else
        {
            remainTime = 0L;
            handleRemainTime();
        }
    }
}
