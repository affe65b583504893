/*
 * Logs the stored login count once per process, under an attribute named for the player's current
 * level.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoginCountPerUserLevel
{
    private static LoginCountPerUserLevel ins;
	private bool isTracking = false;
	private LoginCountPerUserLevel ()
	{
        
    }

    public static LoginCountPerUserLevel instance {
        get {
            if (ins == null) {
                ins = new LoginCountPerUserLevel();
            }
            return ins;
        }
    }

    public void track() {
        // The flag is set before logging and never cleared, so later calls on the singleton do
        // nothing.
        if (!isTracking) {
            isTracking = true;

            int userLevel = SmartFoxConnection.playerLevel;

            int countLogin = PreferenceManager.getCountLogin();

            // Counts above 10 are reported as 10; for example, 14 logins are logged as "10".
            if (countLogin > 10) {
                countLogin = 10;
            }

            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("User_Level_" + userLevel, countLogin.ToString());
            Fabric.Answers.Answers.LogCustom("Login_Count_Per_User_Level", dic);
        }
    }
}
