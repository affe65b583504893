/*
 * World map ad offer that reads its reward under the "worldmap" key. It works like the home-scene
 * offer, but it also requires the player to be in a clan.
 */
using UnityEngine;

public class ViewAdsWorldMap : ViewAdsUIController
{

    protected override string rewardKey
    {
        get { return "worldmap"; }
    }

    protected override void onAwake()
    {
       
    }

    protected override void onDestroy()
    {
      
    }

    protected override void onUpdate()
    {
        // While a timer exists, each update shows its remaining seconds as a countdown.
        if (!isTimerNull())
        {
            time_text.text = GameUtils.formatCountDown(timer.remainTimeInSecond);
        }
    }

    protected override void updateUI()
    {
        if (isRequest && isTimerNull() && SmartFoxConnection.haveClan && AdmobController.instance.canShowAds())
        {
            object_fly.SetActive(true);
            time_text.text = string.Empty;
        }
        else {
            object_fly.SetActive(false);
        }
    }

    public void showDialog() {
        ViewAdsDialog.show(OverlayCanvasController.getIns().transform, reward.GetSFSObject(rewardKey),this);
    }

}
