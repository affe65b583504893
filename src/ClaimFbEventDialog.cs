/*
 * Shows the event reward prompt with the diamond amount from FacebookEventController. On claim it
 * sends the reward request, flies diamonds toward the diamond counter, calls GameUtils.ratingGame
 * and closes itself.
 */
using System;
using BaseCallBack;
using Obdemex.Xml;
using Obdemex.Extension;
using MyExtension;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ClaimFbEventDialog : RisingMonoBehaviour
{
    public Text titleText;
    public Text noteText;
    public Text claimText;

    // Use this for initialization
    void Start()
    {
        // diamondReward reads the FACEBOOK_EVENT_REWARD battle constant, so this note follows that
        // setting.
        noteText.text = string.Format("Thank for contact us!\nYour Reward for that is {0} diamonds",FacebookEventController.instance.diamondReward);
        claimText.text = new ClaimLanguage().getText();
    }

    public void claim()
    {
        // No callback is added, so the animation below starts at once and does not wait for the
        // server's reply.
        new FacebookEventMessages.ReceiveFacebookEventRewardMessage().exe();

        // Spawns 30 flying diamonds at the claim text's position. Each is kept above the diamond
        // panel and aimed at the diamond icon.
        for (int i = 0; i < 30; i++)
        {
            FlyableDiamond flyableItem = FlyableDiamond.newInstance();
            flyableItem.lastSiblingTransform = DiamondController.getIns().diamondPanel;
            flyableItem.setData(OverlayCanvasController.getIns().transform, claimText.transform.position,
                claimText.transform, DiamondController.getIns().icon, true,6.3f);

            flyableItem.fly();
        }
        GameUtils.ratingGame();
        // Destroying the object ends the dialog, so claim runs once per shown dialog.
        Destroy(gameObject);
    }

    public static ClaimFbEventDialog show(Transform parent)
    {
        String path = "Prefabs/Dialogs/FbEvent/ClaimDiamond";
        GameObject prefab = Resources.Load<GameObject>(path);
        GameObject go = Instantiate(prefab);
        new SetParentJob(go.transform, parent, false, false).exe();
        return go.GetComponent<ClaimFbEventDialog>();
    }
}
