/*
 * Renders one lucky egg log row as text: who received which reward and when. setData parses the
 * row's "r" field as a JSON reward object, reads the player name from "n" and the timestamp from
 * "d", and formats them into the TextPic. It also sets a background alpha that alternates by row.
 */
using UnityEngine;
using System;
using System.Text;
using Tacticsoft;
using Sfs2X.Entities.Data;
using UnityEngine.UI;

public class LuckyEggsLogItem : TableViewCell
{
    private ISFSObject data;
    public TextPic text;
    public Image bg;

    public void setData(ISFSObject data, int row)
    {
        this.data = data;

        ISFSObject reward = SFSObject.NewFromJsonData(this.data.GetUtfString("r"));
        string[] items = reward.GetKeys();
        StringBuilder rewardText = new StringBuilder();
        string item;
        for (int i = 0; i < items.Length; i++)
        {
            item = items[i];
            // Only the "d" key adds text, as the amount followed by the "&d;" token. Any other
            // reward keys are skipped, so a reward without "d" shows an empty amount.
            if (items[i].Equals("d"))
            {
                rewardText.Append(string.Format("{0} {1}", reward.GetInt(item), "&d;"));
            }
        }
        string name = this.data.GetUtfString("n");
        long time = this.data.GetLong("d");
        DateTime timeText = GameUtils.parseDateTime(time);

        text.text = string.Format("{0} got {1}    at {2} {3}", name, rewardText.ToString(), timeText.ToShortDateString(), timeText.ToShortTimeString());

        Color bgAlpha = bg.color;
        // Even rows are fully transparent and odd rows get alpha 0.4; for example, row 3 gets 0.4
        // and row 4 gets 0.
        bg.color = (row % 2 == 0) ? new Color(bgAlpha.r, bgAlpha.g, bgAlpha.b, 0.0f) : new Color(bgAlpha.r, bgAlpha.g, bgAlpha.b, 0.4f);
    }
}
