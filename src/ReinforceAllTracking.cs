/*
 * Logs a reinforce-all action. Both the event key and the attribute name are derived from the
 * player's current level.
 */
using System.Collections.Generic;

public class ReinforceAllTracking : BaseTrackingAdapter
{
    int count;
	public ReinforceAllTracking (int reinforceCount)
	{
        count = reinforceCount;
    }

	public override Dictionary<string, object> dic {
		get {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // When disconnected, the event has no attributes; when connected, the count is filed
            // under an attribute named for the exact level.
            if (SmartFoxConnection.isConnected()) {
				int myLvExp = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
                dic.Add(string.Format("User_Level_{0}", myLvExp), count.ToString());
            }
            return dic;
        }
	}

	public override string key {
		get {
            int threshold = 0;
			int myLvExp = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));

            // The threshold is the smallest multiple of 10 above the level. For example, level 25
            // gives "U30" and level 10 gives "U20". Levels of 0 or less, and 90 or more, leave the
            // threshold at 0, giving "U0".
            if(myLvExp > 0) {
                for(int i = 0; i < 10; i ++) {
                    if(myLvExp < i*10) {
                        threshold = i * 10;
                        break;
                    }
                }
            }
            
            return string.Format("Reinforce_All_Tracking_U{0}", threshold);
        }
    }
}
