/*
 * Drives the lucky egg flow between the server and the chest display. OnLuckyEgg sends an egg
 * request. When that message calls back, its diamond reward is shown in a chest. When the chest
 * reports that it has ended, the log and reward lists are told to refresh. Claim requests go out
 * the same way, and their completion is passed to the reward list. The controller adds itself as
 * the callback on every message, so perform receives them all and dispatches by runtime type.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using SmartFoxClientAPI;
using UnityEngine;
using UnityEngine.UI;

public class LuckyEggsController : MonoBehaviour, ICallbackPerform
{
    public LuckyEggsLogs logs;
    public LuckyEggsReward rewards;

    public OpenChestController openChestController { get; private set; }

    public void OnLuckyEgg()
    {
        var t = new LuckyEggsMessages.GetLuckyEggMessage();
        t.addCallback(this).exe();
    }

    public void OnClaimLuckyEggReward(ISFSObject item)
    {
        var t = new LuckyEggsMessages.ClaimLuckyEggRewardMessage(item);
        t.addCallback(this).exe();
    }

    public void perform(object o)
    {
        if (o is OpenChestEndMessage)
        {
            OnOpenChest((OpenChestEndMessage)o);
        }
        else if (o is LuckyEggsMessages.GetLuckyEggMessage)
        {
            OnLuckyEggMessageCompleted((LuckyEggsMessages.GetLuckyEggMessage)o);
        }
        else if (o is LuckyEggsMessages.ClaimLuckyEggRewardMessage)
        {
            rewards.perform(o);
        }
    }

    private void OnLuckyEggMessageCompleted(LuckyEggsMessages.GetLuckyEggMessage t)
    {
        var data = SFSObject.NewInstance();
        // The chest data carries a fixed id of "2" plus the diamond amount read from the server
        // reward's "d" key, stored under the diamond resource name.
        data.PutUtfString("id", "2");
        data.PutInt(ResourceType.diamond.ToString(), t.reward.GetInt("d"));
        openChestController = OpenChestController.showChest(data);
        // Registering on the chest's m is what routes the OpenChestEndMessage back into perform,
        // and from there to the logs and rewards.
        openChestController.m.addCallback(this);
    }

    private void OnOpenChest(OpenChestEndMessage t)
    {
        logs.perform(t);
        rewards.perform(t);
    }
}
