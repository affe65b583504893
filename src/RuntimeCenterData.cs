using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The data the game holds while it runs: the player's state from the server's answers and the login
/// state. The master-data tables are in RuntimeCenterData.Tables.cs.
/// </summary>
public static partial class RuntimeCenterData {
	public static SystemLanguage language = SystemLanguage.English;

	public static string loginType = string.Empty;
	public static long clientLoginTime;
	public static bool isNewAccount;
	public static bool loginByAnotherDevice;
	public static bool isSendMapAccount;
	public static bool isViewCampaignMap;

	/// <summary>The "buildings" of the home buildings answer, by building id.</summary>
	public static ISFSObject myBuildingData;
	/// <summary>The "uses" of the home buildings answer: unitsuse, herosuse, defbuse.</summary>
	public static ISFSObject myUse;
	public static ISFSObject myheroesData;
	public static ISFSObject myspellData;
	public static ISFSObject myATKRunes;
	public static ISFSObject myDefenseRunes;
	/// <summary>The world-map answer, one land per key.</summary>
	public static ISFSObject lands;
	public static ISFSArray mails;
	public static ISFSObject ACTIVITY;
}
