/*
 * Counts down from 300 seconds once per second, showing the remaining time, and loads the splash
 * scene once the count reaches zero or less.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;


public class EnemyATK : BaseDialog
{
    public Text textTime;
    long seconds;
    void Start()
    {
        InvokeRepeating("UpdateUI", 0f, 1f);
    }

    public void setData(ISFSObject o)
    {
        seconds = 300;
    }

    public void UpdateUI()
    {
        // Ticks start as soon as Start runs. If setData has not run yet, the first tick takes
        // seconds below zero and loads the splash scene.
        seconds -= 1;
        textTime.text = GameUtils.formatDateTime(seconds, false);
        if (seconds <= 0)
        {
            ScreenManager.ShowSplashScene();
        }
    }
}
