/*
 * Keeps the local player's hero state in step with server replies and derives hero, item and
 * building values from it. setConnection subscribes the shared instance to extension responses.
 * onExtensionResponse then routes each hero command to a handler that rewrites
 * RuntimeCenterData.myheroesData, the "herosuse" building-to-hero map or QueueManager.myQueue, and
 * notifies HomeSceneController when a home scene exists. The static helpers read the same tables
 * and assume an item id made of a three-digit hero id, one type digit, one rarity digit, then the
 * level.
 */
using UnityEngine;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sfs2X;

public class HeroManager  {

	private SmartFox sfs;
	private static HeroManager _instance;
	public static List<int> defMaterials = new List<int>(){101,102,103, 201,202,203, 301,302,303};

	/// <summary>
	/// Creates the shared instance on first read and returns that same object afterwards.
	/// </summary>
	public static HeroManager instance{
		get {
			if (_instance == null) {
				_instance = new HeroManager();
			}

			return _instance;
		}
	}

	/// <summary>
	/// Must run before any hero reply can be handled, because the instance only receives server
	/// events through the listener added here.
	/// </summary>
	public void setConnection(SmartFox sfs)
	{
		this.sfs = sfs;
		this.sfs.AddEventListener (SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);

	}

	private void onExtensionResponse(BaseEvent evt)
	{
		string cmd = (string)evt.Params ["cmd"];
		ISFSObject respones = (ISFSObject)evt.Params ["params"];
		// A reply without params gets an empty object, so handlers read defaults rather than
		// dereferencing null.
		if (respones == null) {
			respones = SFSObject.NewInstance ();			
		}

		if ("heroChange".Equals (cmd)) {
			HandleHeroChange (respones);

		} else if ("heroUp".Equals (cmd)) {
			HandleHeroUpdate (respones);

		} else if ("heroFinish".Equals (cmd)) {
			HandleHeroFinish (respones);
		}
		else if ("heroBoost".Equals (cmd)) {
			HandleHeroBoost (respones);
		} else if ("heroInstant".Equals (cmd)) {
			HandleHeroInstant (respones);
		} else if ("heroCancel".Equals (cmd)) {
			HandleHeroCancel (respones);
		}
		else if (cmd.Equals ("unlock_hero")) {
			HandleUnlockHero (respones);
		}
	}

	private void HandleUnlockHero(ISFSObject reply)
	{
		// The hero id arrives as a UTF string under "key" and is parsed to int. The hero is added
		// to local data before the scene is told.
		addHero (int.Parse(reply.GetUtfString ("key")));
		if(HomeSceneController.instance != null)
		{
			HomeSceneController.instance.serverUnlockHero(reply);
		}
	}

	private void HandleHeroChange(ISFSObject o)
	{
		int hero_id = o.GetInt ("hi");
		int building_id = o.GetInt ("bi");
		// Overwrites the building's slot in "herosuse", keyed by the building id as a string, with
		// the new hero id.
		ISFSObject use = RuntimeCenterData.myUse.GetSFSObject ("herosuse");
		use.PutInt (building_id.ToString(), hero_id);

		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.serverChangeHero (hero_id,building_id);
		}
	}

	private void HandleHeroBoost(ISFSObject o)
	{
		// Boost, instant and successful finish replies share one shape. updateHeroData stores the
		// new items and queue first. The rarity is then taken from the fifth digit of the item id,
		// e.g. item 101213 gives rare 1, and "mxp" is passed on as incremental XP.
		updateHeroData (o);
		int hero_id = o.GetInt ("hi");
		int item_id = o.GetInt ("item_id");
		int level = o.GetInt ("hil");

		int rare = getItemRare(item_id.ToString());
		if (HomeSceneController.instance != null) {
			int incrementalXP = o.GetInt("mxp");
			HomeSceneController.instance.serverBoostHero (hero_id,item_id, rare,level,incrementalXP);
		}
	}



	private void HandleHeroInstant(ISFSObject o)
	{
		updateHeroData (o);
		int hero_id = o.GetInt ("hi");
		int item_id = o.GetInt ("item_id");
		int level = o.GetInt ("hil");

		int rare = getItemRare(item_id.ToString());
		if (HomeSceneController.instance != null) {
			int incrementalXP = o.GetInt("mxp");
			HomeSceneController.instance.serverInstantHero (hero_id,item_id, rare,level,incrementalXP);
		}
	}
	/*
	 * {
	 * error_code:1
	 * }
	 * error_code:1 // cheat time : has finish upgrade but user has not send request
	 */
	private void HandleHeroFinish(ISFSObject o)
	{

		// Only cheat_time is acted on; any other error code is just logged. For cheat_time, the
		// item id is rebuilt from the reply's hero id plus QueueManager's stored type, rarity and
		// level.
		if(o.ContainsKey("error_code"))
		{
			Debug.LogErrorFormat ("Error");
			int error_code = o.GetInt ("error_code");
			switch(error_code)
			{
			case (int)SC_UnitErrorCode.cheat_time:
				int heroId = o.GetInt("hi");
				if(HomeSceneController.instance!=null)
				{
					string itemID = HeroManager.getItemID(heroId,QueueManager.itemType,QueueManager.itemRare,QueueManager.itemLv);
					int iItemId = int.Parse(itemID);
					HomeSceneController.instance.serverErrorFinishUpgradeHeroByCheatTime(heroId,iItemId,QueueManager.itemRare);
				}
				break;

			}
		}
		else
		{
			// Without an error code, the reply is handled like a boost: local data first, then the
			// scene.
			updateHeroData (o);
			int hero_id = o.GetInt ("hi");
			int item_id = o.GetInt ("item_id");
			int level = o.GetInt ("hil");

			int rare = getItemRare (item_id.ToString ());
			if (HomeSceneController.instance != null) {
				int incrementalXP = o.GetInt ("mxp");
				HomeSceneController.instance.serverFinishUpgradeHero (hero_id, item_id, rare, level,incrementalXP);
			}
		}
	}

	private void updateHeroData(ISFSObject o)
	{
		int hero_id = o.GetInt ("hi");
		int item_id = o.GetInt ("item_id");
		int level = o.GetInt ("hil");

		string key = hero_id.ToString ();
		// The reply carries the hero's full item array keyed by the hero id, and that array
		// replaces the stored one. The queue object is replaced too, and the item's name for the
		// notification comes from the ITEM table.
		int[] items = o.GetIntArray (key);
		RuntimeCenterData.myheroesData.PutIntArray (key, items);
		QueueManager.myQueue = o.GetSFSObject ("queues");
		string itemName = RuntimeCenterData.ITEM.GetSFSObject (item_id.ToString ()).GetUtfString ("name");
		new HeroItemUpgradeCompleteNotificationAdapter (itemName,level).show ();
	}

	private void HandleHeroUpdate(ISFSObject o)
	{
		// On upgrade start only the queue is replaced. The hero and item ids come from
		// QueueManager fields read after that replacement.
		QueueManager.myQueue = o.GetSFSObject ("queues");
		string itemID = HeroManager.getItemID(QueueManager.heroId,QueueManager.itemType,QueueManager.itemRare,QueueManager.itemLv);
		int iItemID = int.Parse (itemID);
		if (HomeSceneController.instance != null) {			
			HomeSceneController.instance.serverUpgradeHero (QueueManager.heroId, iItemID, QueueManager.itemRare);
		}
	}

	private void HandleHeroCancel(ISFSObject o)
	{
		// Cancel replaces the queue and hands the "mps" amount to the scene.
		QueueManager.myQueue = o.GetSFSObject ("queues");
		int mpsReceived = o.GetInt ("mps");
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.serverCancelHero (mpsReceived);
		}
	}

	/// <summary>
	/// Instantiates the hero.
	/// </summary>
	/// <returns>The game object hero.</returns>
	/// <param name="heroId">Hero id.</param>
	public static GameObject InstantiateHero(int heroId, Transform parent = null)
	{
		// The hero id is used as both folder and asset name, e.g. hero 101 loads
		// "Prefabs/Hero/Hero101/Hero101".
		string path = "Prefabs/Hero/Hero" + heroId + "/Hero" + heroId;
		GameObject obj = ResourceManager.createGameObject (path);
		new SetParentJob (obj.transform, parent).exe ();

		return obj;
	}

	public static ISFSObject getHeroStats(int[] itemO)
	{
		// Sums each item's ITEM-table stats into floats, except power, which stays an int. "armor"
		// is stored as "def". An empty array gives all zeros.
		float hp = 0;
		float def = 0;
		float meleeAtk = 0;
		float rangedAtk = 0;

		int itemId = 0;
		int power = 0;

		for (int i = 0; i < itemO.Length; i++) {
			itemId = itemO [i];
			ISFSObject itemInfo = RuntimeCenterData.ITEM.GetSFSObject(itemId.ToString());
			rangedAtk += itemInfo.GetInt("rangedAtk");
			meleeAtk += itemInfo.GetInt ("meleeAtk");

			hp += itemInfo.GetInt("hp");
			def += itemInfo.GetInt ("armor");
			power += itemInfo.GetInt ("power");
		}
		ISFSObject result = SFSObject.NewInstance ();
		result.PutFloat("hp", hp);
		result.PutFloat("def", def);
		result.PutFloat("melee_atk", meleeAtk);
		result.PutFloat("ranged_atk", rangedAtk);
		result.PutInt ("power", power);

		return result;
	}

	public static bool isItemUpgradable(ISFSObject materialNeed)
	{
		// Returns true only when the user holds at least the needed amount of every material key.
		// An empty requirement returns true.
		ISFSObject userMaterials = UserController.getUserMaterials (SmartFoxConnection.getMe ());
		foreach (string key in materialNeed.GetKeys()) {
			int materialAmountNeed = materialNeed.GetInt (key);
			int materialAmount = userMaterials.GetInt (key);
			if (materialAmountNeed > materialAmount) {
				return false;
			}
		}

		return true;
	}

	public static int getPower(int heroID, int[] itemsO)
	{
		return getHeroStats(itemsO).GetInt("power");
	}

	public static int getPower(int heroID, float hp, float def, float meleeAtk, float rangedAtk)
	{
		// The army type is the hundreds part of the hero id. For Infantry or Cavalry, hp 100, def
		// 10 and meleeAtk 5 give (int)(100*1.6 + 30) = 190. Supporter and Skirmisher use
		// rangedAtk*8 instead, and any other army type yields 0.
		int armyType = heroID / 100;

		int power = 0;
		if(armyType == (int)ArmyType.Infantry || armyType == (int)ArmyType.Cavalry)
		{
			power = (int)(hp*(1+0.06f*def) + meleeAtk*6);
		}
		else if(armyType == (int)ArmyType.Supporter || armyType == (int)ArmyType.Skirmisher)
		{
			power = (int)(hp*(1+0.06f*def) + rangedAtk*8);
		}
		return power;
	}


	public static string getItemID(int heroID, int type, int rare, int level)
	{
		// Concatenates the parts with no padding, e.g. hero 101, type 2, rare 1, level 3 gives
		// "101213". The parsers below read this back correctly only when the hero id has three
		// digits and the type and rare have one each.
		return string.Empty+heroID+type+rare+level;
	}

	public static int getItemRare(string itemID)
	{
		// The rarity is the fifth character: "101213" gives 1.
		string r = itemID.Substring(4, 1);
		return int.Parse(r);

	}

	public static int getItemType(string itemID)
	{
		// The type is the fourth character: "101213" gives 2.
		string t = itemID.Substring(3, 1);
		return int.Parse(t);
	}

	public static int getItemLevel(string itemID)
	{
		// The level is everything from the sixth character on, so multi-digit levels also parse:
		// "101213" gives 3.
		string l = itemID.Substring(5);
		return int.Parse(l);
	}

	public static int getAltarID(int heroID)
	{
		// Example: hero 201 gives altar 132, the same value getHeroAltar computes.
		return 130+ heroID/100;
	}

	public static bool hasItemEvolved(int itemRare, int itemLv)
	{
		// Matches the state getNextItem produces after a rarity rollover: rarity above 1 with
		// level 1.
		if(itemRare >1 && itemLv == 1)
		{
			return true;
		}
		return false;
	}

	public static bool isHeroUsing(int heroID)
	{
		int altarID = getAltarID(heroID);
		return isHeroUsing(altarID, heroID);
	}

	public static bool isHeroUsing(int buildingID, int heroID)
	{
		ISFSObject use = RuntimeCenterData.myUse.GetSFSObject ("herosuse");
		// GetInt on a missing building key is compared with heroID as is.
		int useHeroId = use.GetInt(buildingID.ToString());

		return useHeroId == heroID;
	}



	public static ISFSObject getNextItem(int itemID, int lv)
	{
		string nextItemID;
		int nextLv;
		string itemIDString = itemID.ToString();
		ISFSObject result = SFSObject.NewInstance ();
		// Below level 5, the next item is the numeric successor, e.g. 101213 at level 3 becomes
		// 101214 at level 4. At level 5 the rarity digit rises and the level restarts, e.g. 101215
		// becomes "101221". The result holds one key, the next item id, whose value is the next
		// level.
		if(lv< 5)
		{
			nextItemID = (itemID+1).ToString();
			nextLv = lv+1;
		}
		else
		{
			int nextRare = getItemRare(itemIDString)+1;
			int heroID = getHeroID(itemIDString);
			int type = getItemType(itemIDString);
			nextItemID = getItemID(heroID, type, nextRare, 1);
			nextLv = 1;
		}

		result.PutInt(nextItemID, nextLv);
		return result;
	}

	public static int getHeroID(string itemID)
	{
		// The first three characters are the hero id.
		string heroID = itemID.Substring (0, 3);
		return int.Parse (heroID);
	}

	public static int getHeroType(int heroId){
		ISFSObject sHero = RuntimeCenterData.HERO.GetSFSObject (heroId.ToString ());
		// A hero with no "hero_type" entry counts as type 0.
		if (!sHero.ContainsKey ("hero_type")) {
			return 0;	//set default Hero
		}
		return sHero.GetInt ("hero_type");
	}

	private static int[] getHero(int heroID)
	{
		ISFSObject myheroData = RuntimeCenterData.myheroesData;
		// An owned hero returns its stored items. If the stored array is empty, the hero falls
		// back to the locked-hero set for its army type, and to default items if it is absent
		// there. An unowned hero gets default items.
		if (myheroData.ContainsKey(heroID.ToString ())) {
			int[] items =  myheroData.GetIntArray(heroID.ToString());
			if (items.Length ==0) {
				ISFSObject lockedHeroes = getLockHeroes (getArmyType(heroID));
				return lockedHeroes.ContainsKey (heroID.ToString()) ? lockedHeroes.GetIntArray (heroID.ToString()) : createItems(heroID);
			}
			return items;
		}
		return createItems(heroID);
	}
	public static ISFSObject getRares(int heroID)
	{
		int[] heroItemIDs =  getHero(heroID);
		ISFSObject rares = SFSObject.NewInstance();
		// Maps each item's type digit, as a string, to its rarity. If two items share a type, the
		// later one wins.
		foreach(int itemID in heroItemIDs)
		{
			int itemType = getItemType(itemID.ToString());
			int rare = getItemRare(itemID.ToString());
			rares.PutInt(itemType.ToString(), rare);
		}

		return rares;
	}
	public static ISFSObject getHeroesByBuilding(int bID)
	{
		// The building type is the last digit of the building id and the hero type is the hundreds
		// part, e.g. building 132 selects owned heroes 200 to 299.
		int heroType = getHeroTypeByBuilding (bID);
		ISFSObject hd = RuntimeCenterData.myheroesData;
		string[] keys = hd.GetKeys ();
		ISFSObject res = SFSObject.NewInstance ();
		string key;
		for (int i = 0; i < keys.Length; i++) {
			key = keys [i];
			if (heroType == getHeroTypeByHero (int.Parse(key)))
				res.PutIntArray (key, hd.GetIntArray (key));
		}
		return res;
	}

	public static int getHeroTypeByHero(int id){
		return id/100;
	}

	public static int getHeroTypeByBuilding(int id){
		return id % 10;
	}

	public static int getHeroAltar(int heroID)
	{
		int heroType = heroID/100;
		return 130+heroType;
	}
	public static bool isHeroLocked(int heroID)
	{
		// A hero counts as unlocked only when myheroesData has its id as a key.
		string[] allUnlockHeroes = RuntimeCenterData.myheroesData.GetKeys();
		if(allUnlockHeroes.Contains(heroID.ToString()))
		{
			return false;
		}

		return true;
	}

	public static ISFSObject getLockHeroes(int armyType)
	{
		ISFSObject unlockHeroes = RuntimeCenterData.myheroesData;
		// Candidate ids come from UnitManager. Owned heroes and heroes of other army types are
		// skipped, and each remaining hero gets the default items.
		List<int> heroIds = UnitManager.getLockItemIds(ResourceType.hero);

		ISFSObject lockHeroes = SFSObject.NewInstance();
		foreach(int heroId in heroIds)
		{
			if(unlockHeroes.ContainsKey(heroId.ToString())) continue;
			int heroArmyType = getArmyType(heroId);
			// neu khong cung loai thi ko them
			if(armyType != heroArmyType) continue;

			lockHeroes.PutIntArray(heroId.ToString(), createItems(heroId));
		}
		return lockHeroes;
	}
	public static ISFSObject getUnlockHeroes(int armyType)
	{
		ISFSObject unlockHeroes = RuntimeCenterData.myheroesData;
		ISFSObject res = SFSObject.NewInstance();
		string[] allUnlockHeroes = unlockHeroes.GetKeys();
		// Copies every owned hero whose hundreds part equals armyType, along with its stored
		// items.
		foreach(string key in allUnlockHeroes)
		{
			int heroId = int.Parse(key);
			int heroArmyType = getArmyType(heroId);
			if(armyType != heroArmyType) continue;
			int[] items = unlockHeroes.GetIntArray(key);
			res.PutIntArray(key, items);
		}

		return res;
	}

	public static int[] createItems(int heroID)
	{
		int[] items = new int[4];
		// Creates one item per type 1 to 4, all at rarity 1 and level 1: hero 101 gives 101111,
		// 101211, 101311 and 101411.
		for(int i=1; i<=4; i++)
		{
			string id = HeroManager.getItemID(heroID, i, 1, 1);
			items[i-1] = int.Parse(id);
		}

		return items;
	}

	public static int getArmyType(int heroID)
	{
		return heroID/100;
	}

	public static void addHero(int heroId)
	{
		// Replaces any stored items with the defaults, then assigns the hero to its building only
		// if that slot is free.
		int[] items = createItems (heroId);
		RuntimeCenterData.myheroesData.PutIntArray (heroId.ToString (), items);

		int bId = BuildingManager.getBuildingIDByHeroID (heroId);
		add4Use (bId, heroId);
	}

	private static void add4Use(int buildingID, int heroID)
	{
		// Skips building ids of 0 or less and buildings the player does not have. The building
		// level comes from "bl".
		if (buildingID > 0 && RuntimeCenterData.myBuildingData.ContainsKey (buildingID.ToString()))
		{	
			ISFSObject buildingData = RuntimeCenterData.myBuildingData.GetSFSObject (buildingID.ToString ());
			int buildingLv = buildingData.GetInt ("bl");
			add4Use (buildingID, buildingLv, heroID);
		}
	}

	private static void add4Use(int buildingID, int buildingLv, int heroID)
	{
		// A level of 0 or less leaves the map unchanged. An existing entry holding a hero id above
		// 0 is kept. A missing entry, or one holding 0 or less, is set to heroID.
		if(buildingLv <= 0)
			return;

		ISFSObject use = RuntimeCenterData.myUse.GetSFSObject ("herosuse");
		string [] keys = use.GetKeys ();

		foreach (string key in keys) {

			if (key.Equals(buildingID.ToString())) {

				int getheroID = use.GetInt (key);
				if (getheroID  > 0) {
//					Hero Slot has been used 
					return;
				}


			}
		}

		use.PutInt (buildingID.ToString (), heroID);
		return;
	}

	public static GameObject loadHeroPrefab(int heroId, bool loadUI = false)
	{
		ISFSObject rares = getRares (heroId);		
		// The item type digits map to slots: "1" is the weapon, "2" the accessory, "3" the helmet
		// and "4" the armor.
		int weaponRare = rares.GetInt("1");
		int armorRare = rares.GetInt("4");
		int helmetRare = rares.GetInt("3");
		int accessoryRare = rares.GetInt("2");

		return loadHeroPrefab (heroId, weaponRare, accessoryRare, helmetRare, armorRare, loadUI);
	}

	public static GameObject loadHeroPrefab(int heroId, int weaponRare, int accessoryRare, int helmetRare, int armorRare, bool loadUI = false)
	{
		string prefix = loadUI ? "UI_" : string.Empty;
		// Parts load from "Prefabs/Hero/Hero{id}/{slot}/{rare}/". The slot folders are 0 weapon, 1
		// shield, 2 head and 3 body. With loadUI every asset name gets the "UI_" prefix and Sub
		// parts are loaded as well.
		string dataPath = "Prefabs/Hero/Hero" + heroId;

		GameObject g;
		if (loadUI) {
			g = ResourceManager.createGameObject (dataPath + "/" + prefix + "Hero" + heroId + "");
		} else {
			g = ResourceManager.createGameObject (dataPath + "/" + prefix + "Hero" + heroId + "");
		}
		// "(Clone)" is stripped from every instance name so the names match the placeholder and
		// key strings compared below.
		g.name = g.name.Replace ("(Clone)", string.Empty);
		Transform parent = g.transform.Find ("Parent");
		GameObject weapon = 		ResourceManager.createGameObject (dataPath + "/0/" + weaponRare + "/" 		+ prefix + "Weapon");
		GameObject armor = 		ResourceManager.createGameObject (dataPath + "/1/" + armorRare + "/" 		+ prefix + "Shield");
		GameObject helmet = 		ResourceManager.createGameObject (dataPath + "/2/" + helmetRare + "/" 		+ prefix + "Head");
		GameObject accessory = 	ResourceManager.createGameObject (dataPath + "/3/" + accessoryRare + "/" 	+ prefix + "Body");

		weapon.name = weapon.name.Replace ("(Clone)", string.Empty);
		armor.name = armor.name.Replace ("(Clone)", string.Empty);
		helmet.name = helmet.name.Replace ("(Clone)", string.Empty);
		accessory.name = accessory.name.Replace ("(Clone)", string.Empty);

		GameObject subWeapon = null;
		GameObject subArmor = null;
		GameObject subHelmet = null;
		GameObject subAccessory = null;
		if(loadUI)
		{
			subWeapon = 		ResourceManager.createGameObject (dataPath + "/0/" + weaponRare + "/" 		+ prefix + "SubWeapon");
			// Sub parts are null-checked, and a null one is never matched against a placeholder in
			// the loop below.
			if (subWeapon != null) 
				subWeapon.name = subWeapon.name.Replace ("(Clone)", string.Empty);

			subArmor = 		ResourceManager.createGameObject (dataPath + "/1/" + armorRare + "/" 		+ prefix + "SubShield");
			if (subArmor != null) 
				subArmor.name = subArmor.name.Replace ("(Clone)", string.Empty);

			subHelmet = 		ResourceManager.createGameObject (dataPath + "/2/" + helmetRare + "/" 		+ prefix + "SubHead");
			if (subHelmet != null) 
				subHelmet.name = subHelmet.name.Replace ("(Clone)", string.Empty);

			subAccessory = 	ResourceManager.createGameObject (dataPath + "/3/" + accessoryRare + "/" 	+ prefix + "SubBody");
			if (subAccessory != null) 
				subAccessory.name = subAccessory.name.Replace ("(Clone)", string.Empty);
		}

		// At each child index of "Parent", holds either the newly loaded part that replaces the
		// placeholder of the same name, or the child itself when no part matches.
		ArrayList things = new ArrayList ();

		for (int i = 0; i < parent.childCount; i++) {
			if (loadUI) {

				if (subWeapon != null && parent.GetChild (i).gameObject.name.Equals (prefix + "SubWeapon")) {
					things.Insert (i, subWeapon);
					// Object.Destroy is deferred to the end of the frame, so childCount and the
					// GetChild indices stay stable for the rest of the loop.
					Object.Destroy (parent.GetChild (i).gameObject);
					continue;
				} else if (subArmor != null && parent.GetChild (i).gameObject.name.Equals (prefix + "SubShield")) {
					things.Insert (i, subArmor);
					Object.Destroy (parent.GetChild (i).gameObject);
					continue;
				} else if (subHelmet != null && parent.GetChild (i).gameObject.name.Equals (prefix + "SubHead")) {
					things.Insert (i, subHelmet);
					Object.Destroy (parent.GetChild (i).gameObject);
					continue;
				} else if (subAccessory != null && parent.GetChild (i).gameObject.name.Equals (prefix + "SubBody")) {
					things.Insert (i, subAccessory);
					Object.Destroy (parent.GetChild (i).gameObject);
					continue;
				}
			} 

			if (parent.GetChild (i).gameObject.name.Equals (prefix + "Weapon")) {
				things.Insert (i, weapon);
				Object.Destroy (parent.GetChild (i).gameObject);
			} else if (parent.GetChild (i).gameObject.name.Equals (prefix + "Shield")) {
				things.Insert (i, armor);
				Object.Destroy (parent.GetChild (i).gameObject);
			} else if (parent.GetChild (i).gameObject.name.Equals (prefix + "Head")) {
				things.Insert (i, helmet);
				Object.Destroy (parent.GetChild (i).gameObject);
			} else if (parent.GetChild (i).gameObject.name.Equals (prefix + "Body")) {
				things.Insert (i, accessory);
				Object.Destroy (parent.GetChild (i).gameObject);
			} else {
				things.Insert (i, parent.GetChild (i).gameObject);
				continue;
			}
		}

		string[] keys;
		if(loadUI)
		{
			keys = new string[8] {prefix+"Weapon", prefix+"Shield", prefix+"Head", prefix+"Body", prefix+"SubWeapon", prefix+"SubShield", prefix+"SubHead", prefix+"SubBody"};
		}
		else
		{
			keys = new string[4] {"Weapon", "Shield", "Head", "Body"};
		}
		// Only entries named after a slot key are parented under "Parent". This is how the loaded
		// parts get attached; untouched children are already there.
		for (int i = 0; i < things.Count; i++) {
			GameObject tempObj = things [i] as GameObject;
			if (keys.Contains (tempObj.name)) {
				new SetParentJob(tempObj.transform, parent).exe();
			}
		}

		// Applies a fixed 0.55 scale on x and y to the whole hero.
		g.transform.localScale = new Vector3 (0.55f, 0.55f, 1);
		return g;
	}


	public static string getNameHero(int heroID)
	{
		ISFSObject hero = RuntimeCenterData.HERO.GetSFSObject(heroID.ToString());
		return hero.GetUtfString("name");
	}

	public static bool isHero(int id){
		// Ids 1 to 999 count as heroes.
		if (id > 0 && id < 1000) {
			return true;
		}
		return false;
	}

	public static bool checkUpgradableHero(int forgeLevel)
	{
		// A forge level of 0 rules out every upgrade.
		if(forgeLevel == 0) return false;

		ISFSObject heroHasBeenUnlock = RuntimeCenterData.myheroesData;
		ISFSObject data = RuntimeCenterData.ITEM;

		int currentLv = 0;
		int itemEnterID;
		foreach(string heroId in heroHasBeenUnlock.GetKeys())
		{
			int[] itemAboutHeroIDsEnter = heroHasBeenUnlock.GetIntArray(heroId);

			for(int k=0; k<itemAboutHeroIDsEnter.Length; k++)
			{
				itemEnterID = itemAboutHeroIDsEnter[k];
				currentLv = HeroManager.getItemLevel(itemEnterID.ToString());

				// Each owned item's next item must have a rarity no higher than forgeLevel and
				// affordable materials. For example, 101215 at level 5 leads to 101221 with rarity
				// 2, which needs forgeLevel of at least 2. The first item that qualifies returns
				// true.
				ISFSObject nextStarData = HeroManager.getNextItem(itemEnterID, currentLv);
				string nextItemID = nextStarData.GetKeys()[0];
				ISFSObject materialNeed = data.GetSFSObject(nextItemID).GetSFSObject("material");
				bool upgradable = false;
				if(HeroManager.getItemRare(nextItemID) <= forgeLevel)
				{
					upgradable = HeroManager.isItemUpgradable(materialNeed);
				}

				if(upgradable) 
					return true;
			}
		}
		return false;
	}
}
