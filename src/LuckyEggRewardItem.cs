/*
 * Table row for one lucky egg reward entry. setData reads the reward JSON from "r", the claimed
 * flag from "re" and the timestamp from "d", then fills the texts and shows either the reclaim
 * button or the claimed label. The row index sets an alternating background transparency and the
 * displayed number. onClick passes the stored entry back to the controller.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine.UI;
using System.Text;

public class LuckyEggRewardItem :TableViewCell{
    public Image color_Bg;
    public Text text_No;
    public Text text_Date;
    public TextPic text_Reward;
    public GameObject go_btnReclaim;
    public GameObject go_textClaimed;

    private ISFSObject data;

    private LuckyEggsController controller;

    public void setData(ISFSObject data,int row,LuckyEggsController controller){
        this.data = data;
        this.controller = controller;
        ISFSObject reward = SFSObject.NewFromJsonData(this.data.GetUtfString("r"));

        string[] keys = reward.GetKeys();

        string key;

        StringBuilder builder = new StringBuilder();

        // Only the "d" key of the reward is shown, as "<amount> &d;", so 50 becomes "50 &d;";
        // every other key is ignored.
        for (int i = 0; i<keys.Length; i++) {
            key = keys[i];
            if (keys[i].Equals("d")) {
                builder.Append(string.Format("{0} {1}",reward.GetInt(key),"&d;"));
            }
        }
        text_Reward.text = builder.ToString();
        Color c = color_Bg.color;
        // Even rows get alpha 0 and odd rows 0.4, so row 0 is fully transparent and row 1 is
        // translucent.
        color_Bg.color = (row%2 == 0) ? new Color(c.r,c.g,c.b, 0f) : new Color(c.r,c.g,c.b,0.4f);
        go_btnReclaim.SetActive(!this.data.GetBool("re"));
        go_textClaimed.SetActive(this.data.GetBool("re"));

        // Rows are numbered from one: row 0 shows "1".
        text_No.text = (row+1).ToString();
        long time = this.data.GetLong("d");

        text_Date.text = GameUtils.parseDateTime(time).ToShortDateString();
    }

    public void onClick(){
        controller.OnClaimLuckyEggReward(data);
    }

}
