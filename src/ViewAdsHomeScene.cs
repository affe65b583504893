/*
 * Home-scene ad offer that reads its reward under the "r_2" key and passes itself to the dialog as
 * the controller.
 */
using UnityEngine;

public class ViewAdsHomeScene : ViewAdsUIController
{

    protected override string rewardKey
    {
        get { return "r_2";}
    }

    protected override void onAwake()
    {
      
    }

    protected override void onDestroy()
    {
     
    }

    protected override void onUpdate()
    {
        if (!isTimerNull())
        {
            time_text.text = GameUtils.formatCountDown(timer.remainTimeInSecond);
        }
    }

    protected override void updateUI()
    {
        // The flying object shows only when an ad was requested, no countdown is running and AdMob
        // can show ads; its time text is then cleared. In every other case it is hidden.
        if (isRequest && isTimerNull() && AdmobController.instance.canShowAds())
        {
            setActiveObjectFly(true);
            if (time_text.text != null)
            {
                time_text.text = string.Empty;
            }
        }
        else {
            setActiveObjectFly(false);
        }
    }

    public void showDialog() {
        ViewAdsDialog.show(OverlayCanvasController.getIns().transform, reward.GetSFSObject(rewardKey), this);

    }

}
