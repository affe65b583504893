/*
 * Pop-up that shows one ad reward as an icon and an amount. When the reward is claimed, it asks
 * the given ViewAdsUIController to show the ad and then removes itself. show instantiates the
 * prefab, fills it from the reward object, and stores the controller.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using System;

public class ViewAdsDialog : BaseDialog {
    [Header("Spite Reward")]
    public Sprite coinSpr;
    public Sprite breadSpr;
    public Sprite powerStoneSpr;
    public Sprite diamondSpr;
    public Sprite ticketSpr;
    public Sprite scrollSpr;
    [Header("Reward")]
    public Image icon;
    public Text reward_text;
    public Text title;
    public Text text_button;
    public ViewAdsUIController controller;

    public static ViewAdsDialog show(Transform parent, ISFSObject reward, ViewAdsUIController controller = null)
    {
        var path = "Prefabs/Dialogs/ViewAdsDialog/ViewAdsDialog";
        var obj = Resources.Load<GameObject>(path);
        var gameObject = GameObject.Instantiate(obj);
        new SetParentJob(gameObject.transform, parent, false, false).exe();
        ViewAdsDialog d = gameObject.GetComponent<ViewAdsDialog>();
        d.setData(reward);
        d.controller = controller;
        return d;
    }

    public void setData(ISFSObject reward)
    {
        setIconAndValue(reward);
		title.text = "Get Reward";
		text_button.text = new OkLanguage ().getText();
    }

    private void setIconAndValue(ISFSObject reward)
    {
        // Only the first key counts. The keys "g", "f", "d", "ps", "t" and "scroll" each pick a
        // sprite and read the int under that key, so {"d": 5} shows the diamond sprite and "+ 5".
        // An unknown key leaves the icon and text as they are in the prefab.
        string[] keys = reward.GetKeys();
        if (keys.Length <= 0)
        {
            // Destroy takes effect at the end of the frame, so show still returns the dialog and
            // sets its controller.
            Destroy(gameObject);
            return;
        }
        string key = keys[0];
        if ("g".Equals(key))
        {
            icon.sprite = coinSpr;
            reward_text.text = "+ " + reward.GetInt("g").ToString();
        }
        else if ("f".Equals(key))
        {
            icon.sprite = breadSpr;
            reward_text.text = "+ " + reward.GetInt("f").ToString();
        }
        else if ("d".Equals(key))
        {
            icon.sprite = diamondSpr;
            reward_text.text = "+ " + reward.GetInt("d").ToString();
        }
        else if ("ps".Equals(key))
        {
            icon.sprite = powerStoneSpr;
            reward_text.text = "+ " + reward.GetInt("ps").ToString();
        }
        else if ("t".Equals(key))
        {
            icon.sprite = ticketSpr;
            reward_text.text = "+ " + reward.GetInt("t").ToString();
        }
        else if ("scroll".Equals(key))
        {
            icon.sprite = scrollSpr;
            reward_text.text = "+ " + reward.GetInt("scroll").ToString();
        }
    }

    public void claimVideoReward()
    {
        // Without a controller the dialog just closes.
        if (controller != null)
        {
            controller.showAds();
        }
        Destroy(gameObject);
    }
}
