/*
 * Records a new player's first steps in a lazily created singleton under one event name.
 * trackingNewUser must run first, because every other method does nothing until it sets isNewUser.
 * The scene steps are each logged at most once per process. Level changes are logged when the
 * level rises, and diamond purchases are logged every time.
 */
using System.Collections.Generic;

public class NewUserFunnelTracking {
    
	private bool isNewUser;
    /// <summary>
    /// Holds 0 or 1 per scene step as a logged-once flag. For UserLevel, it holds the highest level
    /// logged so far.
    /// </summary>
    private Dictionary<string, int> userFunnel;
    private static NewUserFunnelTracking ins;
    private string eventName = "New_User_Funnel";

    public class KEYs {
        public const string SignUp = "SignUp";
        public const string HomeScene = "HomeScene";
		public const string WorldMap = "WorldMap";
		public const string BattleScene = "BattleScene";
		public const string UserLevel = "UserLevel";
		public const string BuyDiamond = "BuyDiamond";
    }

	/// <summary>
	/// Every key is seeded with 0 so that indexing by KEYs never throws and each step starts as not
	/// logged.
	/// </summary>
	private NewUserFunnelTracking ()
	{
        userFunnel = new Dictionary<string, int>();
        userFunnel.Add(KEYs.SignUp, 0);
        userFunnel.Add(KEYs.HomeScene, 0);
        userFunnel.Add(KEYs.WorldMap, 0);
        userFunnel.Add(KEYs.BattleScene, 0);
        userFunnel.Add(KEYs.UserLevel, 0);
        userFunnel.Add(KEYs.BuyDiamond, 0);
    }

    public static NewUserFunnelTracking instance {
        get {
            if (ins == null) {
                ins = new NewUserFunnelTracking();
            }
            return ins;
        }
    }

    /// <summary>
    /// A zero entry means the step has not been logged yet.
    /// </summary>
    private bool canTracking(string key) {
        return userFunnel[key] == 0;
    }

    /// <summary>
    /// Logs the sign-up through Fabric's sign-up event and enables the funnel for the rest of the
    /// process.
    /// </summary>
    public void trackingNewUser(string loginType) {
        isNewUser = true;
        Fabric.Answers.Answers.LogSignUp(loginType, true);
    }

    public void trackingHomeScene() {
        // The entry is set to 1 only after logging, so a repeated call skips the step.
        if (isNewUser && userFunnel[KEYs.HomeScene] == 0 && canTracking(KEYs.HomeScene)) {
            tracking(KEYs.HomeScene);
            userFunnel[KEYs.HomeScene] = 1;
        }
    }

    public void trackingWorldMap() {
        if (isNewUser && userFunnel[KEYs.WorldMap] == 0 && canTracking(KEYs.WorldMap)) {
            tracking(KEYs.WorldMap);
            userFunnel[KEYs.WorldMap] = 1;
        }
    }

    public void trackingBattleScene() {
        if (isNewUser && userFunnel[KEYs.BattleScene] == 0 && canTracking(KEYs.BattleScene)) {
            tracking(KEYs.BattleScene);
            userFunnel[KEYs.BattleScene] = 1;
        }
    }

    public void trackingUserLevel() {
        if (isNewUser) {
            int userlevel = SmartFoxConnection.playerLevel;
            // Only a rise above the highest level logged so far is reported; equal or lower levels
            // are ignored.
            if (userFunnel[KEYs.UserLevel] < userlevel) {
                userFunnel[KEYs.UserLevel] = userlevel;
                // The attribute takes the last digit of the level: level 23 gives "UserLevel_3"
                // with value "23".
                int levelRange = userlevel % 10;
                Dictionary<string, object> dic = new Dictionary<string, object>();
				dic.Add("UserLevel_" + levelRange, userlevel.ToString());
				Fabric.Answers.Answers.LogCustom(eventName, dic);
            }
        }
    }

    /// <summary>
    /// This step has no once-only check, so every purchase by a new user is logged.
    /// </summary>
    public void trackingBuyDiamond(string id) {
        if (isNewUser) {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("New_User_InApp", id);
            // The level attribute is added only while connected. Level 37 gives "InApp_Level_7"
            // with value "37".
            if (SmartFoxConnection.isConnected()) {
                int myLvExp = UserController.getUserXP(SmartFoxConnection.getMe());
                int Lv = UserController.convert2Lv(myLvExp);

                int levelRange = Lv % 10;
                dic.Add("InApp_Level_" + levelRange, Lv.ToString());
            }
            Fabric.Answers.Answers.LogCustom(eventName, dic);
        }
    }

    /// <summary>
    /// Each scene step is logged as the same event, with its step name in the "Funnel" attribute.
    /// </summary>
    private void tracking(string key) {
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("Funnel", key);
        Fabric.Answers.Answers.LogCustom(eventName, dic);
    }
}
