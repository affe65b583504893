/*
 * Renders one inbox mail row. setData reads the send time, the optional reward object and a
 * description code, rebuilds the reward icons under contentReward and stripes the background.
 * click collects the reward through GlobalService unless its food would overflow the quota, then
 * disables the button, swaps the label and plays flying-resource effects from the collect
 * transform. Icons are tracked in listgo_reward, so a reused cell destroys the previous mail's
 * icons before spawning new ones.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class MailPersonalItem : TableViewCell
{
    [Header("Sprite Reward")]
    public Sprite coin;
    public Sprite bread, powerstone, diamond, ticket, scroll, chest, holygrail;

    [Header("Game Object")]
    public GameObject itemPanel;
    public GameObject contentReward;
    public Button btnCollect;
    public Transform collect;
    public Text text_collect;
    public Text text_desc, text_time;
    public Image bg;

    /// <summary>
    /// Keys are ResourceType names such as gold or food, each mapped to an int amount.
    /// spawnRewards, click and showFly all read this same object.
    /// </summary>
    public ISFSObject reward;

    [SerializeField]
    private int row;
    private long time;
    /// <summary>
    /// The collect button's label as first found on the prefab, cached once so every setData can
    /// restore it after click has replaced it with the reclaim text.
    /// </summary>
    private string collectLabel;

    public List<GameObject> listgo_reward = new List<GameObject>();

    /// <summary>
    /// The row index only sets the striped background. A mail without a "reward" object leaves the
    /// reused cell with an empty reward and no icons.
    /// </summary>
    public void setData(ISFSObject data, int row)
    {
        this.row = row;
        time = data.GetLong("up_time");
        if (collectLabel == null)
            collectLabel = text_collect.text;
        text_collect.text = collectLabel;
        // Re-enabled because a reused cell may still be disabled from collecting an earlier mail.
        btnCollect.interactable = true;
        if (data.ContainsKey("reward"))
        {
            reward = data.GetSFSObject("reward");
            clearReward();
            spawnRewards();
        }
        else
        {
            reward = SFSObject.NewInstance();
            clearReward();
        }
        // Only description code 1 has a text; any other code leaves the description empty.
        var desc = data.GetInt("desc");
        var s = string.Empty;
        if (desc == 1)
        {
            s = new DescSingleArenaLanguage().getText();
        }
        text_desc.text = s;
        showTime(time);

        if (row%2==1)
            bg.enabled = false;
        else
            bg.enabled = true;
        
    }

    private void showTime(long time)
    {
        // Divides the millisecond difference by 1000 to get seconds. For example, a difference of
        // 65000 gives 65, which is formatted and followed by " ago"; zero or less reads "just
        // now".
        float second = (GameUtils.getCurrentTimeJava() - time)/1000;
        if (second <= 0)
        {

            text_time.text = "just now";
        }
        else
        {
            text_time.text = GameUtils.formatDateTime(second, false) + " ago";
        }
    }

    /// <summary>
    /// Spawns icons in a fixed order: gold, food, diamond, powerstone, ticket, scroll. Any other
    /// key in the reward gets no icon.
    /// </summary>
    private void spawnRewards()
    {
        if (reward.ContainsKey(ResourceType.gold.ToString()) == true)
            spawnReward(coin, reward.GetInt(ResourceType.gold.ToString()));

        if (reward.ContainsKey(ResourceType.food.ToString()) == true)
            spawnReward(bread, reward.GetInt(ResourceType.food.ToString()));

        if (reward.ContainsKey(ResourceType.diamond.ToString()) == true)
            spawnReward(diamond, reward.GetInt(ResourceType.diamond.ToString()));

        if (reward.ContainsKey(ResourceType.powerstone.ToString()) == true)
            spawnReward(powerstone, reward.GetInt(ResourceType.powerstone.ToString()));

        if (reward.ContainsKey(ResourceType.ticket.ToString()) == true)
            spawnReward(ticket, reward.GetInt(ResourceType.ticket.ToString()));

        if (reward.ContainsKey(ResourceType.scroll.ToString()) == true)
            spawnReward(scroll, reward.GetInt(ResourceType.scroll.ToString()));

    }

    private void clearReward()
    {
        for (int i = 0; i < listgo_reward.Count; i++)
        {
            Destroy(listgo_reward[i]);
        }
        listgo_reward.Clear();
    }

    private void spawnReward(Sprite icon, int value)
    {
        // Amounts of zero or below are logged as errors and get no icon.
        if (value > 0)
        {
            var go = Instantiate(itemPanel);
            new SetParentJob(go.transform, contentReward.transform, false, false).exe();
            listgo_reward.Add(go);
            go.GetComponent<Image>().sprite = icon;
            go.transform.localScale = Vector3.one;
            // The prefab has two count labels: the plain Count label is hidden and Count4Inbox
            // shows the formatted amount.
            go.transform.Find("Count").GetComponent<Text>().gameObject.SetActive(false);
            var t_count = go.transform.Find("Count4Inbox").GetComponent<Text>();
            t_count.gameObject.SetActive(true);
            t_count.text = GameUtils.formatNumber(value);
        }
        else Debug.LogErrorFormat("Spawn reward with value = {0}.", value);
    }

    public void click()
    {
        var isFullFood = false;
        if (reward.ContainsKey(ResourceType.food.ToString()))
        {
            var quota = UserController.getUserFoodQuota(SmartFoxConnection.getMe());
            var currentFood = UserController.getUserFood(SmartFoxConnection.getMe());
            var foodAdded = reward.GetInt(ResourceType.food.ToString());
            var newFood = currentFood + foodAdded;
            isFullFood = newFood > quota ? true : false;
        }
        if (isFullFood)
        {
            new FoodStorageFullNotificationAdapter().show();
        }
        else
        {
            // Runs only when food won't overflow. The button is then disabled so this cell cannot
            // send the request again until setData re-enables it.
            GlobalService.receiveInboxReward(time);
            btnCollect.interactable = false;
            text_collect.text = new ReclaimLanguage().getText();
            showFly(collect.position, collect);
        }

    }

    /// <summary>
    /// Plays fly effects for gold, food, diamond and powerstone only; ticket and scroll rewards get
    /// an icon but no flying effect.
    /// </summary>
    void showFly(Vector3 fromPosition, Transform fromTransform)
    {
        if (reward.ContainsKey(ResourceType.gold.ToString()))
        {
            HomeSceneController.instance.showFlyableGold(reward.GetInt(ResourceType.gold.ToString()), fromPosition,
                fromTransform, true);
        }
        if (reward.ContainsKey(ResourceType.food.ToString()))
        {
            HomeSceneController.instance.showFlyableFood(reward.GetInt(ResourceType.food.ToString()), fromPosition,
                fromTransform, true);
        }
        if (reward.ContainsKey(ResourceType.diamond.ToString()))
        {
            HomeSceneController.instance.showFlyableDiamond(reward.GetInt(ResourceType.diamond.ToString()),
                fromPosition, fromTransform, true);
        }
        if (reward.ContainsKey(ResourceType.powerstone.ToString()))
        {
            HomeSceneController.instance.showFlyablePowerStone(reward.GetInt(ResourceType.powerstone.ToString()),
                fromPosition, fromTransform, true);
        }
    }
}
