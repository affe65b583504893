/// <summary>
/// Gathers, as string constants, the event names the tracking classes send. Those classes return
/// their own literal strings instead of reading these constants, so renaming an event means
/// changing both places. The trailing comments name the class that uses each value.
/// </summary>
public class LanvonoTrackingKey {
	public const string LanvonoResource = "LanvonoResource"; //LanvonoResource Event
	public const string BattleCount = "BattleCount"; //LanvonoUserBattlePerSession
	public const string Battle = "Battle";
	public const string New_User = "New_User"; //LanvonoNewUserTracking
	public const string LANVONO_Purchase = "LANVONO_Purchase"; //LanvonoPurchaseTracking
	public const string Login = "Login"; //LanvonoLoginTracking
	public const string Open_Push_Notification = "Open_Push_Notification"; //LanvonoOpenPushNotificationTracking
	public const string StartCampaign = "StartCampaign"; //LanvonoStartCampaignTracking
	public const string StartClanWar = "StartClanWar"; //LanvonoStartClanWarTracking
	public const string LanvonoTutorial = "LanvonoTutorial"; //LanvonoTutorialTracking
	public const string LanvonoIAP = "LanvonoIAP";
	public const string LanvonoLoginFail = "LanvonoLoginFail"; //LanvonoLogInFailTracking
}
