/*
 * Keeps the client's cached building state in step with the server and supplies static lookups for
 * building ids, types, levels, prefabs, names and production. setConnection registers
 * onExtensionResponse on the SmartFox connection, which routes each extension command to a
 * handler. Each handler rewrites RuntimeCenterData.myBuildingData, RuntimeCenterData.myUse,
 * QueueManager.myQueue or the separate gate and tower store, then tells HomeSceneController what
 * changed when one exists. Finished upgrades, whether normal, boosted or instant, all go through
 * handleBuildingUpComplete, which also unlocks new buildings when the castle levels up. Building
 * ids carry their type as id / 10, and most static helpers start from that.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Logging;
public class BuildingManager
{
    /// <summary>
    /// Connection set by setConnection; it stays null until then.
    /// </summary>
    Sfs2X.SmartFox sfs;

    /// <summary>
    /// Backing field for the lazily created singleton returned by instance.
    /// </summary>
    private static BuildingManager _instance;
    /// <summary>
    /// Gate and tower records, keyed by building id string, kept apart from myBuildingData.
    /// handleBuildingUpComplete and handleFinishupgradeCastle write into it without a null check,
    /// so it must be assigned before a gate or tower completes or unlocks.
    /// </summary>
    private ISFSObject _myGateTowerData;
    public BuildingManager()
    {

    }
    /// <summary>
    /// Creates the shared manager on first access and returns that same object on every later call.
    /// </summary>
    public static BuildingManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new BuildingManager();
            }
            return BuildingManager._instance;
        }
    }

    public ISFSObject myGateTowerData
    {
        get { return _myGateTowerData; }
        set { _myGateTowerData = value; }
    }

    /// <summary>
    /// Level ("bl") of building id 11, the entry upgradable also reads as the castle level for its
    /// hq_req check. Returns 0 while myBuildingData has not been loaded.
    /// </summary>
    public int hqLevel
    {
        get
        {
            if (RuntimeCenterData.myBuildingData != null)
            {
                ISFSObject hqO = RuntimeCenterData.myBuildingData.GetSFSObject(11.ToString());
                return hqO.GetInt("bl");
            }
            else
            {
                return 0;
            }
        }
    }



    /// <summary>
    /// Must be called before server responses can reach the handlers below, because this is the
    /// only place onExtensionResponse is subscribed to EXTENSION_RESPONSE.
    /// </summary>
    public void setConnection(Sfs2X.SmartFox sfs)
    {
        this.sfs = sfs;
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(onExtensionResponse));
    }

    /// <summary>
    /// Dispatches every extension response by its "cmd" string to the matching handler. A command
    /// not listed here is ignored without any error.
    /// </summary>
    private void onExtensionResponse(BaseEvent e)
    {

        string cmd = (string)e.Params["cmd"];
        ISFSObject dataObj = (ISFSObject)e.Params["params"];
        // A response with no params is replaced by an empty object so that handlers receive a
        // non-null object. Reads on that empty object then return the library defaults.
        if(dataObj == null)
		{
            dataObj = SFSObject.NewInstance();
		}
        if ("bu".Equals(cmd))
        {
            HandleBuildingUpgrade(dataObj);
        }
        else if ("bf".Equals(cmd))
        {
            HandleBuildingFinish(dataObj);
        }
        else if ("bi".Equals(cmd))
        {
            HandleBuildingInstant(dataObj);
        }
        else if ("bb".Equals(cmd))
        {
            HandleBuildingBoost(dataObj);
        }
        else if ("bc".Equals(cmd))
        {
            HandleBuidingCancel(dataObj);
        }
        else if ("gchange".Equals(cmd))
        {
            HandleGateChange(dataObj);
        }
        else if ("tchange".Equals(cmd))
        {
            HandleTowerChange(dataObj);
        }
        else if ("bgc".Equals(cmd))
        {
            HandleGoldCollect(dataObj);
        }
        else if ("bfc".Equals(cmd))
        {
            HandleFoodCollect(dataObj);
        }
    }
    /// <summary>
    /// Applies a server-confirmed gold collection. The building's stored amount ("bs") and last
    /// collect time ("bc") are overwritten with the server values, and the gold amount "mgold" is
    /// passed to the home scene.
    /// </summary>
    private void HandleGoldCollect(ISFSObject o)
    {
        int bid = o.GetInt("bi");
        int storedAmount = o.GetInt("bs");
        long collectTime = o.GetLong("bc");
        // Looks up the building by the id string, the same key format createBuilding records are
        // stored under.
        ISFSObject building = RuntimeCenterData.myBuildingData.GetSFSObject(bid.ToString());

        building.PutLong("bc", collectTime);
        building.PutInt("bs", storedAmount);

        int gold = o.GetInt("mgold");
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverCollectGold(bid, gold);
        }
    }
    
    /// <summary>
    /// Applies a food collection in the same way as HandleGoldCollect, but passes "mfood" to the
    /// home scene instead.
    /// </summary>
    private void HandleFoodCollect(ISFSObject o)
    {
        int bid = o.GetInt("bi");
        int storedAmount = o.GetInt("bs");
        long collectTime = o.GetLong("bc");
        ISFSObject building = RuntimeCenterData.myBuildingData.GetSFSObject(bid.ToString());

        building.PutLong("bc", collectTime);
        building.PutInt("bs", storedAmount);

        int food = o.GetInt("mfood");
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverCollectFood(bid, food);
        }
    }
    /// <summary>
    /// Swaps one tower for another. The cached data is updated first, so the home scene already
    /// sees the new id ("bi") under its key when serverChangeTower runs with the old id ("boi").
    /// </summary>
    private void HandleTowerChange(ISFSObject o)
    {
        updateTowerGateAfterChange(o);
        int id = o.GetInt("boi");
        int newID = o.GetInt("bi");
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverChangeTower(id, newID);
        }
    }
    /// <summary>
    /// Gate counterpart of HandleTowerChange, sharing updateTowerGateAfterChange and differing only
    /// in the scene callback.
    /// </summary>
    private void HandleGateChange(ISFSObject o)
    {
        updateTowerGateAfterChange(o);
        int id = o.GetInt("boi");
        int newID = o.GetInt("bi");
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverChangeGate(id, newID);
        }
    }
    /// <summary>
    /// Replaces the cached entry for the old id "boi" with a fresh record for "bi" at level "bl",
    /// whose stored amount is reset to 0 and whose collect time is now. It then substitutes the new
    /// id in the "defbuse" list. For example, defbuse [a, b] with boi a and bi c becomes [c, b].
    /// </summary>
    private void updateTowerGateAfterChange(ISFSObject o)
    {
        int id = o.GetInt("boi");
        int newID = o.GetInt("bi");
        int lv = o.GetInt("bl");
        ISFSObject newBuid = createBuilding(newID, lv);

        RuntimeCenterData.myBuildingData.RemoveElement(id.ToString());
        RuntimeCenterData.myBuildingData.PutSFSObject(newID.ToString(), newBuid);

        int[] deftower = RuntimeCenterData.myUse.GetIntArray("defbuse");

        // Every slot holding the old id is replaced, so duplicates are all switched.
        for (int i = 0; i < deftower.Length; i++)
        {
            if (deftower[i] == id)
            {
                deftower[i] = newID;
            }
        }
        // The edited array is written back under "defbuse" so myUse holds the new ids.
        RuntimeCenterData.myUse.PutIntArray("defbuse", deftower);
    }
    /// <summary>
    /// Shared completion step for the finish, boost and instant responses. It sets the new level on
    /// the cached building, replaces the queue and, when present, the "uses" data, then runs any
    /// follow-up for the building's type and shows the upgrade-complete notice.
    /// </summary>
    private void handleBuildingUpComplete(ISFSObject o)
    {
        int id = o.GetInt("bi");
        int newLv = o.GetInt("bl");

        int buildingType = getBuildingType(id);

        ISFSObject buildO = RuntimeCenterData.myBuildingData.GetSFSObject(id.ToString());
        // A missing building is only logged; the queue, uses and type follow-ups below still run.
        if (buildO != null)
        {
            buildO.PutInt("bl", newLv);
        }
        else
        {
            UnityEngine.Debug.LogErrorFormat("Building is null");
        }



        // Replaced from every completion response, so the response must carry "queues"; otherwise
        // myQueue receives whatever GetSFSObject returns for a missing key.
        QueueManager.myQueue = o.GetSFSObject("queues");

        // "uses" is optional here; the existing myUse stays when the key is absent.
        if (o.ContainsKey("uses"))
            RuntimeCenterData.myUse = o.GetSFSObject("uses");

        if (buildingType == (int)BuildingType.CASTLE)
        {
            handleFinishupgradeCastle(id, newLv);
        }
        else if (buildingType == (int)BuildingType.DEF_CAMP)
        {
            // Only the first level of a defence camp unlocks a default unit; later levels change
            // nothing here.
            if (newLv == 1)
            {
                UnitManager.useUnlockUnitAsDefault(id, newLv);
            }
        }
        else if (buildingType == (int)BuildingType.BARRACK)
        {
            if (newLv == 1)
            {
                UnitManager.useUnlockUnitAsDefault(id, newLv);
            }
        }
        else if (buildingType == (int)BuildingType.DEF_TOWER || buildingType == (int)BuildingType.DEF_GATE)
        { 
            // A gate or tower's record in the gate and tower store is replaced by a fresh one at
            // the new level, which also resets its stored amount to 0 and its collect time to now.
            ISFSObject newBuid = createBuilding(id, newLv);
            ISFSObject temp = _myGateTowerData;
            temp.PutSFSObject(id.ToString(), newBuid);
            _myGateTowerData = temp;
        }

        // The name comes from getBuildingName, so a building with no name there shows an empty
        // string in the notice.
        new BuildingUpgradedCompleteNotifycationAdapter(getBuildingName(id, buildingType), newLv).show();
    }
    /// <summary>
    /// Unlocks everything that BUILD_LIMIT lists under the castle's new level. Each entry maps a
    /// building id string to its starting level; the entry becomes a fresh record, is stored, is
    /// registered with the tutorial rune controller, and is gathered into one array for the home
    /// scene.
    /// </summary>
    private void handleFinishupgradeCastle(int id, int level)
    {
        ISFSObject unlocksAtLevel = RuntimeCenterData.BUILD_LIMIT.GetSFSObject(level.ToString());
        ISFSArray unBuildingDataArray = SFSArray.NewInstance();
        // With nothing listed for this level, the loop is skipped and an empty array is still sent
        // to the home scene.
        if (unlocksAtLevel == null)
        {

        }
        else
        {
            string[] klist = unlocksAtLevel.GetKeys();
            int count = klist.Length;
            string k = string.Empty;
            int _id = 0;
            int buildingType = 0;
            int _level = 0;
            for (int i = 0; i < count; ++i)
            {

                k = klist[i];
                _id = int.Parse(k);
                _level = unlocksAtLevel.GetInt(k);
                buildingType = getBuildingType(_id);

                ISFSObject newBuid = createBuilding(_id, _level);

                // Gates and towers always go into the gate and tower store. Only GATE_STELL and
                // TOWER_CANNON are also appended to "defbuse" and added to myBuildingData.
                if (buildingType == (int)BuildingType.DEF_GATE || buildingType == (int)BuildingType.DEF_TOWER)
                {
                    if ( _id == (int)GATE_ID.GATE_STELL || _id == (int)TOWER_ID.TOWER_CANNON)
                    {
                        int[] defGates = RuntimeCenterData.myUse.GetIntArray("defbuse");
                        List<int> lstDefGates = new List<int>(defGates);
                        // Appended without a check for an existing entry, so the same id can
                        // appear twice if it is unlocked again.
                        lstDefGates.Add(_id);
                        RuntimeCenterData.myUse.PutIntArray("defbuse", lstDefGates.ToArray());
                        RuntimeCenterData.myBuildingData.PutSFSObject(k, newBuid);
                    }
                   
                    ISFSObject _temp = _myGateTowerData;
                    _temp.PutSFSObject(k, newBuid);
                    _myGateTowerData = _temp;
                }
                else
                {
                    RuntimeCenterData.myBuildingData.PutSFSObject(k, newBuid);
                }
                unBuildingDataArray.AddSFSObject(newBuid);
                TutorialFlowRuneController.Instance.addUnlockableBuildings(_id);

            }
            
        }
        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverUnlockBuildings(unBuildingDataArray);
        }
    }

    /// <summary>
    /// Instant completion: applies the level change first, then passes the experience gained
    /// ("mxp") to the home scene.
    /// </summary>
    private void HandleBuildingInstant(ISFSObject o)
    {
        handleBuildingUpComplete(o);
        int id = o.GetInt("bi");
        if (HomeSceneController.instance != null)
        {
            int exp = o.GetInt("mxp");
            HomeSceneController.instance.serverInstantBuilding(id, exp);
        }
        // Building id 71, the same key getRadaLevel reads, also makes the world map lay out its
        // regions again when that scene is active.
        if (id == 71 && WorldMapSceneController.instance != null)
		{
            WorldMapSceneController.instance.layoutRegions();
        }

    }

    /// <summary>
    /// A cancel only replaces the queue from the response and reports the refund "mgold"; no cached
    /// building level changes.
    /// </summary>
    private void HandleBuidingCancel(ISFSObject o)
    {
        QueueManager.myQueue = o.GetSFSObject("queues");
        if (HomeSceneController.instance != null)
        {
            int id = o.GetInt("bi");
            int refundGold = o.GetInt("mgold");
            HomeSceneController.instance.serverCancelBuilding(id, refundGold);
        }
    }

    /// <summary>
    /// Boosted completion follows the same steps as HandleBuildingInstant, ending in
    /// serverBoostBuilding.
    /// </summary>
    private void HandleBuildingBoost(ISFSObject o)
    {
        handleBuildingUpComplete(o);
        int id = o.GetInt("bi");
        if (HomeSceneController.instance != null)
        {
            int exp = o.GetInt("mxp");
            HomeSceneController.instance.serverBoostBuilding(id, exp);
        }
        if (id == 71 && WorldMapSceneController.instance != null)
        {
            WorldMapSceneController.instance.layoutRegions();
        }
    }

    /// <summary>
    /// Normal completion. This response reports failure under the key "error_code". Only cheat_time
    /// is passed to the home scene; any other error code is dropped and nothing is updated.
    /// </summary>
    private void HandleBuildingFinish(ISFSObject o)
    {
        if (o.ContainsKey("error_code"))
        {
            int error = o.GetInt("error_code");
            if (error == (int)SC_UnitErrorCode.cheat_time)
            {
                int id = o.GetInt("bi");
                if (HomeSceneController.instance != null)
                {
                    HomeSceneController.instance.serverErrorFinishUpgradeBuildingByCheatTime(id);
                }
            }
        }
        else
        {
            handleBuildingUpComplete(o);
            int id = o.GetInt("bi");

            if (HomeSceneController.instance != null)
            {
                int exp = o.GetInt("mxp");
                HomeSceneController.instance.serverFinishUpgradeBuilding(id, exp);
            }
            if (id == 71 && WorldMapSceneController.instance != null)
            {
                WorldMapSceneController.instance.layoutRegions();
            }
        }
    }

    /// <summary>
    /// Reply to an upgrade start. Unlike "bf", this response names its error key "errorCode", and
    /// on error the building id sits inside the nested "data" object rather than at the top level.
    /// </summary>
    private void HandleBuildingUpgrade(ISFSObject o)
    {
        if (o.ContainsKey("errorCode"))
        {
            int error = o.GetInt("errorCode");
            // Error 2 shows the builders-busy notice; error 1 shows nothing. Any error code still
            // ends in serverUpgradeBuildingError below.
            if (error == 2)
            {
                new BuilderAreBusyNotificationAdapter().show();
            }
            else if (error == 1)
            {

            }

            ISFSObject subObj = o.GetSFSObject("data");
            int bid = subObj.GetInt("bi");


            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverUpgradeBuildingError(bid);
            }
        }
        else
        {
            int bid = o.GetInt("bi");

            // On success only the build queue is replaced. The level itself changes later through
            // one of the completion responses.
            QueueManager.myQueue = o.GetSFSObject("queues");

            if (HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverUpgradeBuilding(bid);
            }
        }
    }
    //-------------Common Functions ----------------
    public static GameObject InstantiateBuilding(int type, string modelFolder)
    {
        string typeName = getBuildingTypeName(type);
        string pathPrefab = string.Empty;
        string homePrefix = string.Empty;


        // Only gates and towers have a separate "Home" prefab, and only in HomeScene; other scenes
        // and other types use the plain name.
        if (ScreenManager.currentSceneName.Equals("HomeScene"))
        {
            if (type == (int)BuildingType.DEF_GATE
                || type == (int)BuildingType.DEF_TOWER)
            {
                homePrefix = "Home";
            }
        }

        // getPathOfBuilding returns an empty string for types it does not handle, and that case
        // drops the model folder segment.
        if (string.IsNullOrEmpty(modelFolder))
        {
            pathPrefab = "Prefabs/Buildings/" + typeName + "/" + homePrefix + typeName;
        }
        else
        {
            pathPrefab = "Prefabs/Buildings/" + typeName + "/" 
                       + modelFolder + "/" 
                       + homePrefix + typeName;
        }
        
        return ResourceManager.createGameObject(pathPrefab, null);
    }

	/// <summary>
	/// Creates the view of one building record. It reads the id ("bi") and level ("bl"), derives
	/// the type and model folder from them, parents the object under parent, and unless ignoreData
	/// is set hands the record to its Building component.
	/// </summary>
	public static GameObject InstantiateBuilding(ISFSObject o, Transform parent = null, bool ignoreData = false)
    {
		int id = o.GetInt("bi");
        int type = getBuildingType(id);

        int level = o.GetInt("bl");

        string modelFolder = getPathOfBuilding(level, type, id);

        GameObject building = InstantiateBuilding(type, modelFolder);

        new SetParentJob(building.transform, parent).exe();

        if (building == null)
        {
            return null;
        }
		if(!ignoreData)
		{
			Building b = building.GetComponent<Building>();
			// Prefabs without a Building component are returned without data attached.
			if(b != null)
			{
				b.setSFSOject(o);
			}
		}
        return building;
    }

    /// <summary>
    /// A new building record holds id, level, stored amount 0 and the current time from
    /// GameUtils.getCurrentTimeJava as its collect time ("bc"). Unlocks, tower and gate swaps and
    /// gate or tower upgrades all start from this.
    /// </summary>
    public static ISFSObject createBuilding(int id, int lv)
    {
		ISFSObject building = SFSObject.NewInstance();
		building.PutInt("bi", id);
		building.PutInt("bl", lv);
		building.PutInt("bs", 0);
        building.PutLong("bc", GameUtils.getCurrentTimeJava());
        return building;
    }

    /// <summary>
    /// Reads the cached level; it requires the id to be present in myBuildingData.
    /// </summary>
    public static int getLv(int id)
    {
        ISFSObject builddingData = RuntimeCenterData.myBuildingData.GetSFSObject(id.ToString());
        return builddingData.GetInt("bl");
    }
    public static int getNextLv(int id)
    {
        return getLv(id) + 1;
    }





    /// <summary>
    /// Returns the static data row for a building at a level by choosing the table for the id's
    /// type and indexing it by the level string. Types without a table here, such as HERO_ALTAR,
    /// return null, and upgradable treats null as having no next level.
    /// </summary>
    public static ISFSObject getBuildingMasterData(int id, int level)
    {
        int type = getBuildingType(id);
        string k = level.ToString();
        switch (type)
        {
            case (int)BuildingType.CASTLE:
                return RuntimeCenterData.HQ.GetSFSObject(k);
            case (int)BuildingType.GUNSHIP:
                return RuntimeCenterData.GUNSHIP.GetSFSObject(k);
            case (int)BuildingType.GOLDMINE:
                return RuntimeCenterData.GOLDMINE.GetSFSObject(k);
            case (int)BuildingType.GOLD_STORAGE:
                return RuntimeCenterData.GOLD_STORAGE.GetSFSObject(k);
            case (int)BuildingType.WHEATFIELD:
                return RuntimeCenterData.WHEATFIELD.GetSFSObject(k);
            case (int)BuildingType.FOOD_STORAGE:
                return RuntimeCenterData.FOOD_STORAGE.GetSFSObject(k);
            case (int)BuildingType.BARRACK:
                return RuntimeCenterData.BARRACK.GetSFSObject(k);
            case (int)BuildingType.OBSERVATORY:
                return RuntimeCenterData.RADAR.GetSFSObject(k);
            case (int)BuildingType.ACADEMY:
                return RuntimeCenterData.ACADEMY.GetSFSObject(k);
            case (int)BuildingType.FORGE:
                return RuntimeCenterData.FORGE.GetSFSObject(k);
            case (int)BuildingType.DEF_CAMP:
                return RuntimeCenterData.DEF_CAMP.GetSFSObject(k);
            case (int)BuildingType.DEF_GATE:
                return RuntimeCenterData.DEF_GATE.GetSFSObject(k);
            case (int)BuildingType.DEF_TOWER:
                return RuntimeCenterData.DEF_TOWER.GetSFSObject(k);
            case (int)BuildingType.COLUSSUS:
                return RuntimeCenterData.COLOSSUS.GetSFSObject(k);
            case (int)BuildingType.VAULT:
                return RuntimeCenterData.VAULT.GetSFSObject(k);
            default:
                return null;
        }
    }

    /// <summary>
    /// Maps the unit's army type to the attacking warship building, using the same mapping as
    /// getBuildingIDByArmyType with isAtk true. Any other army type gives -1.
    /// </summary>
    public static int getBuildingIDByUnitAtk(int unitID)
    {
        BATTLE_UNIT_TYPE type = (BATTLE_UNIT_TYPE)UnitManager.getArmyType(unitID);

        switch (type)
        {
            case BATTLE_UNIT_TYPE.INFANTRY:
                return (int) BUILDING_ID.VANGUARD_WARSHIP;
            case BATTLE_UNIT_TYPE.SUPPORTER:
                return (int)BUILDING_ID.REAPER_WARSHIP;
            case BATTLE_UNIT_TYPE.TANK:
                return (int)BUILDING_ID.CAVALRY_WARSHIP;
            case BATTLE_UNIT_TYPE.ARCHER:
                return (int)BUILDING_ID.SUPPORTER_WARSHIP;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Only SUPPORTER and ARCHER units have a defending garrison building; any other type gives -1.
    /// </summary>
    public static int getBuildingIDByUnitDef(int unitID)
    {
        BATTLE_UNIT_TYPE type = (BATTLE_UNIT_TYPE)UnitManager.getArmyType(unitID);

        switch (type)
        {
            case BATTLE_UNIT_TYPE.SUPPORTER:
                return (int)BUILDING_ID.REAPER_GARRISON;
            case BATTLE_UNIT_TYPE.ARCHER:
                return (int)BUILDING_ID.SUPPORT_GARRISON;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Combines both unit mappings for callers that already hold the army type: garrisons when
    /// isAtk is false, warships when it is true, and -1 for types without a building.
    /// </summary>
    public static int getBuildingIDByArmyType(int armyType, bool isAtk)
    {
        if (!isAtk)
        {
            switch ((BATTLE_UNIT_TYPE)armyType)
            {
                case BATTLE_UNIT_TYPE.SUPPORTER:
                    return (int)BUILDING_ID.REAPER_GARRISON;
                case BATTLE_UNIT_TYPE.ARCHER:
                    return (int)BUILDING_ID.SUPPORT_GARRISON;
                default:
                    return -1;
            }
        }
        else
        {
            switch ((BATTLE_UNIT_TYPE)armyType)
            {
                case BATTLE_UNIT_TYPE.INFANTRY:
                    return (int)BUILDING_ID.VANGUARD_WARSHIP;
                case BATTLE_UNIT_TYPE.SUPPORTER:
                    return (int)BUILDING_ID.REAPER_WARSHIP;
                case BATTLE_UNIT_TYPE.TANK:
                    return (int)BUILDING_ID.CAVALRY_WARSHIP;
                case BATTLE_UNIT_TYPE.ARCHER:
                    return (int)BUILDING_ID.SUPPORTER_WARSHIP;
                default:
                    return -1;
            }
        }
    }

    /// <summary>
    /// Resolves the hero's altar through HeroManager and then converts that altar id to a building
    /// id.
    /// </summary>
    public static int getBuildingIDByHeroID(int heroID)
    {
        int altarID = HeroManager.getAltarID(heroID);
        return getBuildingIDByAltarID(altarID);
    }

    public static int getBuildingIDByAltarID(int altarID)
    {
        // Keeps only the altar id's last digit and adds 600; for example altar 23 gives 600 + 3 =
        // 603.
        return 600 + altarID % 10;
    }

    /// <summary>
    /// Picks the model subfolder for a building. Most types snap the level down to the highest step
    /// not above it, then use that step, sometimes prefixed by the id. For example, a castle at
    /// level 8 gives "7", and a barrack at level 5 gives "{id}/4". Types not listed return an empty
    /// string.
    /// </summary>
    public static string getPathOfBuilding(int level, int type, int id)
    {
        List<int> arrLvs;
        string _bPath = string.Empty;
        switch (type)
        {
            case (int)BuildingType.CASTLE:
            case (int)BuildingType.GOLDMINE:
            case (int)BuildingType.GOLD_STORAGE:
            case (int)BuildingType.OBSERVATORY:
            case (int)BuildingType.GUNSHIP:
            case (int)BuildingType.FOOD_STORAGE:
                {
                    arrLvs = new List<int>() { 1, 4, 7, 10 };
                    // The scan runs from the highest step down, so the first match is the largest
                    // step not above the level. With steps {1,4,7,10}, level 0 matches none and
                    // stays "0".
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }
                    }
                    _bPath = string.Empty + level;
                }
                break;
            case (int)BuildingType.ACADEMY:
            case (int)BuildingType.FORGE:
                {
                    arrLvs = new List<int>() { 0, 1 };
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }
                    }
                    _bPath = string.Empty + level;
                }

                break;
            case (int)BuildingType.DEF_GATE:
                // Gates are chosen purely by id; the level plays no part in the folder.
                _bPath = string.Empty + id;
                break;
            case (int)BuildingType.DEF_TOWER:
                {
                    arrLvs = new List<int>() { 0, 1 };
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }
                    }
                    _bPath = string.Empty + id + "/" + level;
                }

                break;
            case (int)BuildingType.WHEATFIELD:
                {
                    // Wheatfields have only two looks: every positive level maps to 1, and 0 keeps
                    // its value.
                    if(level > 0)
                    {
                        level = 1;
                    }
                    _bPath = string.Empty + level;
                }
                break;
            case (int)BuildingType.DEF_CAMP:
                {
                    arrLvs = new List<int>() { 0, 1 };
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }	
                    }
                    _bPath = string.Empty + id + "/" + level;
                }
                break;
            case (int)BuildingType.BARRACK:
                {
                    // The 0 step means level 0 keeps its own model here; levels 1 to 3 share "1".
                    arrLvs = new List<int>() { 0, 1, 4, 7, 10 };
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }
                    }
                    _bPath = id + "/" + level;
                }
                break;
            case (int)BuildingType.VAULT:
                {
                    arrLvs = new List<int>() { 0, 1, 4, 7, 10 };
                    for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                    {
                        if (level >= arrLvs[stepIndex])
                        {
                            level = arrLvs[stepIndex];
                            break;
                        }
                    }
                    _bPath = string.Empty + level;
                }
                break;
            case (int)BuildingType.COLUSSUS:
                {
                    // Only the DEF colossus changes model with level: level 0 uses folder 1,
                    // levels 1 to 3 also use 1, and 4 or higher use 4. Every other colossus id
                    // uses the id alone.
                    if (id == (int)COLUSSUS_ID.DEF )
					{
                        if (level == 0)
                        {
                            _bPath = id + "/" + 1;
                        }
                        else
						{
                            arrLvs = new List<int>() { 1, 4 };
                            for (int stepIndex = arrLvs.Count - 1; stepIndex >= 0; stepIndex--)
                            {
                                if (level >= arrLvs[stepIndex])
                                {
                                    level = arrLvs[stepIndex];
                                    break;
                                }
                            }
                            _bPath = id + "/" + level;
                        }
                    }
					else
					{
                        _bPath = string.Empty + id;
                    }
                }
                break;


       }
        return _bPath;
    }

	/// <summary>
	/// Integer division by 10 gives the type, so ids 71 to 79 are all type 7. The id's last digit
	/// picks the building within that type.
	/// </summary>
	public static int getBuildingType(int id)
    {
        return id / 10;
    }


    /// <summary>
    /// Types with a single display name are resolved by type first. Any type not matched there
    /// falls through to a lookup by the exact id, and an id found in neither switch gives an empty
    /// string.
    /// </summary>
    public static string getBuildingName(int id, int type)
    {
        switch (type)
        {
            case (int)BuildingType.CASTLE:
                return new CastleLanguage().getText();
            case (int)BuildingType.GOLDMINE:
                return new MarketStallLanguage().getText();
            case (int)BuildingType.GOLD_STORAGE:
                return new GoldStorageLanguage().getText();
            case (int)BuildingType.WHEATFIELD:
                return new WheatFieldLanguage().getText();
            case (int)BuildingType.FOOD_STORAGE:
                return new FoodStorageLanguage().getText();
            case (int)BuildingType.OBSERVATORY:
                return new ObservatoryLanguage().getText();
            case (int)BuildingType.ACADEMY:
                return new AcademyLanguage().getText();
            case (int)BuildingType.FORGE:
                return new ForgeLanguage().getText();
            case (int)BuildingType.GUNSHIP:
                return new GunshipLanguage().getText();
            case (int)BuildingType.HERO_ALTAR:
                return new HeroAltarLanguage().getText();
            case (int)BuildingType.VAULT:
                return new  VaultLangauge().getText();
            case (int)BuildingType.ELITE_TEMPLE:
                return new TitleEliteTempleDialogLanguage().getText();
        }
        switch (id)
        {
            case (int)COLUSSUS_ID.DEF:
                return new DefensiveColossusLanguage().getText();
            case (int)COLUSSUS_ID.ATK:
                return new OffensiveColossusLanguage().getText();
            case (int)BUILDING_ID.REAPER_GARRISON:
                return new ReaperGarrisionLanguage().getText();
            case (int)BUILDING_ID.SUPPORT_GARRISON:
                return new SupporterGarrisionLanguage().getText();
            case (int)TOWER_ID.TOWER_BLIZZARD:
                return new BlizzardTowerLanguage().getText();
            case (int)TOWER_ID.TOWER_CANNON:
                return new CannonTowerLanguage().getText();
            case (int)TOWER_ID.TOWER_FIRE:
                return new FireTowerLanguage().getText();
            case (int)TOWER_ID.TOWER_THUNDER:
                return new ThunderTowerLanguage().getText();
            case (int)GATE_ID.GATE_MAGIC:
                return new MagicGateLanguage().getText();
            case (int)GATE_ID.GATE_THORN:
                return new ThornGateLanguage().getText();
            case (int)GATE_ID.GATE_STELL:
                return new SteelGateLanguage().getText();
            case (int)GATE_ID.GATE_WONDER:
                return new MiracleGateLanguage().getText();
            case (int)BUILDING_ID.CAVALRY_WARSHIP:
                return new CavalryWarshipLanguage().getText();
            case (int)BUILDING_ID.REAPER_WARSHIP:
                return new ReaperWarshipLanguage().getText();
            case (int)BUILDING_ID.SUPPORTER_WARSHIP:
                return new SupporterWarshipLanguage().getText();
            case (int)BUILDING_ID.VANGUARD_WARSHIP:
                return new VanguardWarshipLanguage().getText();
			default:
				return string.Empty;
		}
    }

    /// <summary>
    /// These names are the prefab folder and file names used by InstantiateBuilding; an unmapped
    /// type gives "Unknown".
    /// </summary>
    public static string getBuildingTypeName(int type)
    {
        switch (type)
        {
            case (int)BuildingType.CASTLE:
                return "Castle";
            case (int)BuildingType.GOLDMINE:
                return "MarketStall";
            case (int)BuildingType.GOLD_STORAGE:
                return "GoldStorage";
            case (int)BuildingType.WHEATFIELD:
                return "Wheatfield";
            case (int)BuildingType.FOOD_STORAGE:
                return "FoodStorage";
            case (int)BuildingType.BARRACK:
                return "Warship";
            case (int)BuildingType.OBSERVATORY:
                return "Observatory";
            case (int)BuildingType.ACADEMY:
                return "Academy";
            case (int)BuildingType.FORGE:
                return "Forge";
            case (int)BuildingType.COLUSSUS:
                return "Colossus";
            case (int)BuildingType.GUNSHIP:
                return "Gunship";
            case (int)BuildingType.HERO_ALTAR:
                return "HeroAltar";
            case (int)BuildingType.DEF_CAMP:
                return "DefenceCamp";
            case (int)BuildingType.DEF_GATE:
                return "Gate";
            case (int)BuildingType.DEF_TOWER:
                return "Tower";
            case (int)BuildingType.SIGN_ATTACK:
                return "SignAttack";
            case (int)BuildingType.SIGN_DEFENCE:
                return "SignDefence";
            case (int)BuildingType.VAULT:
                return "Vault";
            case (int)BuildingType.ELITE_TEMPLE:
                return "EliteTemple";
            default:
                return "Unknown";
        }
    }


    /// <summary>
    /// True when a next-level row exists and its requirement is met: a gunship needs the user level
    /// to reach "lv_user_req", and every other type needs the level of building 11 to reach
    /// "hq_req". Id 99999 is excluded outright.
    /// </summary>
    public static bool upgradable(int id, int lv)
    {
        if (id == 99999)
        {
            return false;
        }
        ISFSObject nextLvBuildingData = getBuildingMasterData(id, lv + 1);
        if (nextLvBuildingData == null)
        {
            return false;
        }

		if(getBuildingType(id) == (int)BuildingType.GUNSHIP)
		{
            int requiredUserLevel = nextLvBuildingData.GetInt("lv_user_req");
            int myLvUser = UserController.getUserLevel(SmartFoxConnection.getMe()).GetInt("lv");
            if (myLvUser >= requiredUserLevel)
            {
                return true;
            }
        }
        else
        {
			int hqlvRq = nextLvBuildingData.GetInt("hq_req");
            // When building 11 is missing, a tracking event is sent and the building counts as not
            // upgradable.
            if (!RuntimeCenterData.myBuildingData.ContainsKey(11.ToString()))
            {
                new BuildingNotContainHQTracking().tracking();
                return false;
            }
            int mCastleLV = RuntimeCenterData.myBuildingData.GetSFSObject(11.ToString()).GetInt("bl");
            if (mCastleLV >= hqlvRq)
            {
                return true;
            }
        }
        return false;
    }



	/// <summary>
	/// Production for a wheatfield at the given level, checked against the user's food and food
	/// quota.
	/// </summary>
	public static ISFSObject getWheatFieldProductionInfo(User user, int bID, int level, long interval)
    {
        ISFSObject o = RuntimeCenterData.myBuildingData.GetSFSObject(bID.ToString());
        ISFSObject jsonO = RuntimeCenterData.WHEATFIELD.GetSFSObject(level.ToString());
        int food = UserController.getUserFood(user);
        int quota = UserController.getUserFoodQuota(user);
        return getBuildingProductionInfo(o, jsonO, food, quota, interval);
    }

	/// <summary>
	/// Same as getWheatFieldProductionInfo but with the gold mine table and the user's gold and
	/// gold quota.
	/// </summary>
	public static ISFSObject getMarketStallProductionInfo(User user, int bID, int level, long interval)
	{
		ISFSObject o = RuntimeCenterData.myBuildingData.GetSFSObject(bID.ToString());
		ISFSObject jsonO = RuntimeCenterData.GOLDMINE.GetSFSObject(level.ToString());
		int gold = UserController.getUserGold(user);
		int quota = UserController.getUserGoldQuota(user);
		return getBuildingProductionInfo(o, jsonO, gold, quota, interval);
	}

	/// <summary>
	/// Estimates what a producer holds after interval. The per-hour rate is divided by 3600,
	/// multiplied by interval, truncated, added to the stored "bs" and capped at "capacity". For
	/// example, rate 360, interval 100 and stored 5 give 10 + 5 = 15, and capacity 12 lowers that
	/// to 12.
	/// </summary>
	private static ISFSObject getBuildingProductionInfo(ISFSObject o, ISFSObject jsonO, int res, int quota, long interval)
    {
        int curr = o.GetInt("bs");
        int cap = jsonO.GetInt("capacity");
        int rate = jsonO.GetInt("production_rate");

        float caled = rate / 3600f;
        int pb = (int)(caled * interval) + curr;
        if (pb > cap)
        {
            pb = cap;
        }

        int timeLock = 60;

        int st = 0;

        // The state is NORMAL from 60 onward or whenever something is already stored, INCOMPLETE
        // from 30 (timeLock / 2 in integer math) up to 59, and EMPTY below 30.
        if (interval >= timeLock || curr > 0)
        {
            st = (int)BuildingStateType.NORMAL;
        }
        else if (interval >= timeLock / 2)
        {
            st = (int)BuildingStateType.INCOMPLETE;
        }
        else
        {
            st = (int)BuildingStateType.EMPTY;
        }

        // "full" is 0 when the user's resource is at or above quota and 1 otherwise. The capped
        // amount pb goes out under the second key.
        int full = 1;
        if (res >= quota)
        {
            full = 0;
        }
        ISFSObject productionInfo = SFSObject.NewInstance();
        productionInfo.PutInt("full", full);
        productionInfo.PutInt("san_luong_hien_tai", pb);
        productionInfo.PutInt("state", st);
        return productionInfo;
    }

    public static string getUnlockText(int hqLv)
    {
        return new NoteCastleLvUnlock(hqLv).getText();
    }

    /// <summary>
    /// Collects the cached records whose id maps to buildingType, keyed as in the source. With
    /// isTowerGate set, it reads the singleton's gate and tower store instead of myBuildingData.
    /// </summary>
    public static ISFSObject getUnlockBuildings(int buildingType, bool isTowerGate = false)
    {
        ISFSObject result = SFSObject.NewInstance();
        ISFSObject currrenBuilding = (isTowerGate == true) ? instance.myGateTowerData : RuntimeCenterData.myBuildingData;
        string[] keys = currrenBuilding.GetKeys();

        foreach (string k in keys)
        {

            ISFSObject bottomO = currrenBuilding.GetSFSObject(k);
            int buildingId = bottomO.GetInt("bi");
            int buType = getBuildingType(buildingId);

            if (buType == buildingType)
            {
                result.PutSFSObject(k, bottomO);
            }

        }
        return result;
    }

    /// <summary>
    /// Only checks myBuildingData; gates and towers held only in the gate and tower store are not
    /// found.
    /// </summary>
    public static bool hasBuilding(int buildingID)
    {
        ISFSObject currrenBuilding = RuntimeCenterData.myBuildingData;
        if (currrenBuilding.ContainsKey(buildingID.ToString())) return true;

        return false;
    }

    /// <summary>
    /// Lists buildings of a type that BUILD_LIMIT names but the player does not have yet. Each
    /// entry gets level 1 and "hq_lv", the castle level key it was listed under, and is keyed by
    /// id. If an id is listed under several levels, the entry written last stays.
    /// </summary>
    public static ISFSObject getLockBuildings(int buildingType)
    {
        ISFSObject result = SFSObject.NewInstance();
        bool isTowerGate = (buildingType == (int)BuildingType.DEF_TOWER || buildingType == (int)BuildingType.DEF_GATE);
        ISFSObject oUnlock = getUnlockBuildings(buildingType, isTowerGate);
        ISFSObject allB = RuntimeCenterData.BUILD_LIMIT;
        string[] keys = allB.GetKeys();
        int hqlv = 0;
        int id = 0;
        string[] bkeys = null;
        ISFSObject bottomO = null;
        foreach (string k in keys)
        {
            // Each top-level key of BUILD_LIMIT is parsed as the castle level at which the listed
            // buildings unlock.
            hqlv = int.Parse(k);
            bkeys = allB.GetKeys();
            for (int j = bkeys.Length - 1; j >= 0; j--)
            {
                ISFSObject curObj = allB.GetSFSObject(k);
                if (curObj == null)
                {
                    continue;
                }
                string[] bbKeys = curObj.GetKeys();
                for (int i = bbKeys.Length - 1; i >= 0; i--)
                {
                    id = int.Parse(bbKeys[i]);

                    // An id is skipped when it is already present in the unlocked set for this
                    // type.
                    if (getBuildingType(id) == buildingType && !oUnlock.ContainsKey(id.ToString()))
                    {
                        bottomO = SFSObject.NewInstance();
                        bottomO.PutInt("bi", id);
                        bottomO.PutInt("bl", 1);
                        bottomO.PutInt("hq_lv", hqlv);
                        result.PutSFSObject(id.ToString(), bottomO);
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns 0 while the SmartFox connection is down; otherwise it returns the level of building
    /// 71, which must then be in myBuildingData.
    /// </summary>
    public static int getRadaLevel()
    {
		if(SmartFoxConnection.isConnected())
		{
	        int i = 0;
	        ISFSObject rada = RuntimeCenterData.myBuildingData.GetSFSObject(71.ToString());
	        i = rada.GetInt("bl");
	        return i;
		}
		return 0;
    }

    /// <summary>
    /// Maps a troop id to its warship building by family: TT to vanguard, TM to reaper, TH to
    /// cavalry and TA to supporter, including the elite forms. Only the ids listed match; any other
    /// returns -1.
    /// </summary>
    public static int getWarshipIdByUnitType(int unitType)
    {
        if (unitType == (int)TROOP_ID.TT1
            | unitType == (int)TROOP_ID.TT2
            | unitType == (int)TROOP_ID.TT3
            || unitType == (int)TROOP_ID.TT4
            || unitType == (int)TROOP_ID.TT5
            || unitType == (int)TROOP_ID.TT6
            || unitType == (int)TROOP_ID.TT1_ELITE
            | unitType == (int)TROOP_ID.TT2_ELITE
            | unitType == (int)TROOP_ID.TT3_ELITE
            || unitType == (int)TROOP_ID.TT4_ELITE
            || unitType == (int)TROOP_ID.TT5_ELITE
            || unitType == (int)TROOP_ID.TT6_ELITE
            )
        {
            return (int) BUILDING_ID.VANGUARD_WARSHIP;
        }
        else if (unitType == (int)TROOP_ID.TM1
            | unitType == (int)TROOP_ID.TM2
            | unitType == (int)TROOP_ID.TM3
            || unitType == (int)TROOP_ID.TM4
            || unitType == (int)TROOP_ID.TM5
            || unitType == (int)TROOP_ID.TM6
            || unitType == (int)TROOP_ID.TM1_ELITE
            | unitType == (int)TROOP_ID.TM2_ELITE
            | unitType == (int)TROOP_ID.TM3_ELITE
            || unitType == (int)TROOP_ID.TM4_ELITE
            || unitType == (int)TROOP_ID.TM5_ELITE
            || unitType == (int)TROOP_ID.TM6_ELITE
            )
        {
            return (int)BUILDING_ID.REAPER_WARSHIP;
        }
        else if (unitType == (int)TROOP_ID.TH1
            | unitType == (int)TROOP_ID.TH2
            | unitType == (int)TROOP_ID.TH3
            || unitType == (int)TROOP_ID.TH4
            || unitType == (int)TROOP_ID.TH6
            || unitType == (int)TROOP_ID.TH1_ELITE
            | unitType == (int)TROOP_ID.TH2_ELITE
            | unitType == (int)TROOP_ID.TH3_ELITE
            || unitType == (int)TROOP_ID.TH4_ELITE
            || unitType == (int)TROOP_ID.TH6_ELITE
            )
        {
            return (int)BUILDING_ID.CAVALRY_WARSHIP;
        }
        else if (unitType == (int)TROOP_ID.TA1
            | unitType == (int)TROOP_ID.TA2
            | unitType == (int)TROOP_ID.TA3
            || unitType == (int)TROOP_ID.TA4
            || unitType == (int)TROOP_ID.TA6
            || unitType == (int)TROOP_ID.TA1_ELITE
            | unitType == (int)TROOP_ID.TA2_ELITE
            | unitType == (int)TROOP_ID.TA3_ELITE
            || unitType == (int)TROOP_ID.TA4_ELITE
            || unitType == (int)TROOP_ID.TA6_ELITE
            )
        {
            return (int)BUILDING_ID.SUPPORTER_WARSHIP;
        }
        else
        {
            return -1;
        }
    }
}
/// <summary>
/// Building for the castle whose click selects it, shows its name label and opens the castle menu
/// on its transform.
/// </summary>
public class Castle : Building
{
    public Castle() : base()
    {
        
    }
    public override void OnPointerClick(PointerEventData eventData)
    {
        base.OnPointerClick(eventData);
        // The selection is recorded on the controller before the name and menu are shown for this
        // building.
        controller.selectedGameObject = this;
        SelectedBuildingName.getIns().show(gameObject, buildingV2);
        CastleMenuAdapter _adapter = new CastleMenuAdapter(buildingV2);
        MenuSelectedBuilding.static_show(buildingV2.myTransform, _adapter, false);
    }
}
