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
	public static ISFSArray mails = SFSArray.NewInstance();
	public static ISFSObject ACTIVITY;

	/// <summary>The battle that BattleScene runs next.</summary>
	public static IBattleAdapter currentBattleAdpater;

	/// <summary>
	/// A battle's scenery drawn at random: its background and its weather.
	/// </summary>
	public static ISFSObject createEnvironment() {
		return new EnvironmentBattle(Random.Range(0, EnvironmentBattle.BACKGROUND_COUNT), Random.Range(0, WeatherName.COUNT)).toSFSObject();
	}

	/// <summary>
	/// Puts the player's attacking army on the left of a battle's data: the units of the warships,
	/// the heroes, the attack runes and the spells, and every unit the player could bring instead
	/// ("my_units"), less the casualties not yet reinforced.
	/// </summary>
	public static void addMyTroops2BattleData(ISFSObject battleData) {
		ISFSObject left = SFSObject.NewInstance();
		left.PutSFSObject("units", UnitBattleData.getLeft());
		left.PutSFSObject("heroes", UnitBattleData.getHeroes());
		left.PutSFSObject("runes", myATKRunes != null ? myATKRunes : SFSObject.NewInstance());
		left.PutSFSObject("spell", UnitBattleData.getSpell());
		battleData.PutSFSObject("left", left);
		ISFSObject myUnits = SFSObject.NewInstance();
		ISFSObject levels = UnitManager.instance.myUnitsAndElitesData;
		foreach (string type in levels.GetKeys()) {
			int unitId = UnitManager.getID(int.Parse(type), levels.GetInt(type));
			int count = UnitTotal.get(unitId, true) - ReinforcementController.instance.casualties.getCasualtiesByUnitType(int.Parse(type));
			myUnits.PutInt(unitId.ToString(), count);
		}
		battleData.PutSFSObject("my_units", myUnits);
	}
}
