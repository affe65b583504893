/*
 * Fills one leaderboard row with its 1-based rank, nickname and points, and shows the background
 * image only on odd rows to stripe the table.
 */
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;

public class TopSingleArenaItem : TableViewCell
{
    public Text ranking;   
    public Text nickname;
    public Text point;
    public Image BG;
    public void setUserInfo(TopSingleArena topPlayer, int row)
    {
        if (row % 2 == 0)
        {
            BG.enabled = false;
        }
        else {
            BG.enabled = true;
        }
        ranking.text = (row + 1).ToString();        
        nickname.text = topPlayer.nickname;
        point.text = topPlayer.point.ToString();
    }
}
