/*
 * Keeps the player's owned unit and elite levels in memory and applies unit-related server
 * extension responses to them. setConnection registers onExtensionResponse, which passes each
 * known command to a handler. A handler stores new levels, replaces QueueManager.myQueue, informs
 * HomeSceneController when one exists and shows a completion notice. Static helpers pack ids as
 * type*100+level and read army type, prefab path, sprite, name and race back out of those digits;
 * elite types are above 1000. Other methods combine the two stores with RuntimeCenterData tables
 * for training cost and time, upgradability and which unit each building uses.
 */
using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Bitswarm;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class UnitManager
{
    private SmartFox sfs;
    /// <summary>
    /// Created lazily on the first read of instance; every caller shares this one object and its
    /// two level stores.
    /// </summary>
    private static UnitManager _instance;
    /// <summary>
    /// Maps a unit type, as a string key, to its level; the handlers and addUnit write into it
    /// directly.
    /// </summary>
    private ISFSObject _myunitsData;
    private ISFSObject _myelitesData;

    public UnitManager()
    {
    }

    public static UnitManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UnitManager();
            }

            return _instance;
        }
    }

    public ISFSObject myunitsData
    {
        set { _myunitsData = value; }
        get { return _myunitsData; }
    }

    public ISFSObject myelitesData
    {
        set { _myelitesData = value; }
        get { return _myelitesData; }
    }

    /// <summary>
    /// Builds a new merged object on every read. The unit store is copied through JSON and every
    /// elite level is written in, so changes to the result reach neither store. An elite key equal
    /// to a unit key would overwrite that unit's level in the copy.
    /// </summary>
    public ISFSObject myUnitsAndElitesData
    {
        get
        {
            ISFSObject newObj = SFSObject.NewFromJsonData(_myunitsData.ToJson());

            string[] keys = _myelitesData.GetKeys();
            string key = string.Empty;
            int lv = 0;
            for (int i = 0; i < keys.Length; i++)
            {
                key = keys[i];
                lv = _myelitesData.GetInt(key);
                newObj.PutInt(key, lv);
            }

            return newObj;
        }
    }

    /// <summary>
    /// Must run before unit responses arrive, or no handler fires. Each call adds one more listener
    /// to the given client.
    /// </summary>
    public void setConnection(SmartFox sfs)
    {
        this.sfs = sfs;
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
    }

    private void onExtensionResponse(BaseEvent evt)
    {
        //get cmd & params
        string cmd = (string) evt.Params["cmd"];
        ISFSObject parameters = (ISFSObject) evt.Params["params"];
        // A missing payload becomes an empty object, so the handlers can read it without null
        // checks.
        if (parameters == null)
        {
            parameters = SFSObject.NewInstance();
        }

        // Commands not matched here are ignored.
        if ("uchange".Equals(cmd))
        {
            HandleUnitChange(parameters);
        }
        else if ("uu".Equals(cmd))
        {
            HandleUnitUpdate(parameters);
        }
        else if ("uf".Equals(cmd))
        {
            HandleUnitFinish(parameters);
        }
        else if ("ub".Equals(cmd))
        {
            HandleUnitBoost(parameters);
        }
        else if ("ui".Equals(cmd))
        {
            HandleUnitInstant(parameters);
        }
        else if ("uc".Equals(cmd))
        {
            HandleUnitCancel(parameters);
        }
        else if (cmd.Equals("unlock_unit"))
        {
            HandleUnlockUnit(parameters);
        }
        else if (cmd.Equals("ecreate"))
        {
            HandleCreateElite(parameters);
        }
        else if (cmd.Equals("ecreateinstant"))
        {
            HandleCreateInstantElite(parameters);
        }
    }

    private void HandleCreateElite(ISFSObject o)
    {
        doCreateElite(o);
    }

    private void HandleCreateInstantElite(ISFSObject o)
    {
        doCreateElite(o, true);
    }

    /// <summary>
    /// Only the first key of the response is read, as the elite type with its new level; e.g. key
    /// "1012" at level 1 gives eliteID 101201. The notice is shown even when no home scene exists.
    /// The xp comes from the UNIT table row for that id, and instant picks which controller method
    /// receives it.
    /// </summary>
    private void doCreateElite(ISFSObject o, bool instant = false)
    {
        string[] keys = o.GetKeys();
        string key = keys[0];
        int type = int.Parse(key);
        int lv = o.GetInt(key);
        _myelitesData.PutInt(key, lv);

        new CreateEliteCompleteNotificationAdapter(UnitNameResolver.resolve(type * 100).getText(), lv).show();

        if (HomeSceneController.instance != null)
        {
            int eliteID = getID(type, lv);
            ISFSObject runTimeData = RuntimeCenterData.UNIT;
            ISFSObject unitData = runTimeData.GetSFSObject(eliteID.ToString());
            int exp = unitData.GetInt("xp");

            if (!instant)
            {
                HomeSceneController.instance.serverCreateElite(type, exp);
            }
            else
            {
                HomeSceneController.instance.serverCreateInstantElite(type, exp);
            }
        }
    }

    private void HandleUnlockUnit(ISFSObject o)
    {
        // The unit type arrives as a string under "key". addUnit stores it at level 1 and assigns
        // it to its buildings if they have no unit yet.
        addUnit(int.Parse(o.GetUtfString("key")));

        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverUnlockUnit(o);
        }
    }

    private void HandleUnitChange(ISFSObject o)
    {
        // The value read into bID becomes the key in the unitsuse deck, and uti becomes the unit
        // type stored under it.
        int bID = o.GetInt("bi");
        int uti = o.GetInt("uti");

        // Save Deck
        ISFSObject use = RuntimeCenterData.myUse.GetSFSObject("unitsuse");

        // Without a unitsuse object the change is only logged, but the home scene is still
        // notified.
        if (use != null)
            use.PutInt(bID + "", uti);
        else
            Debug.LogErrorFormat("Error - ask devlead.");

        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverChangeUnit(0, uti, bID);
        }
    }

    private void HandleUnitBoost(ISFSObject o)
    {
        int uti = o.GetInt("uti");
        int uli = o.GetInt("uli");

        // Types above 1000 go to the elite store and all others to the unit store; the value under
        // "uli" replaces the stored level.
        bool isElite = UnitManager.isElite(uti);
        if (isElite)
        {
            _myelitesData.PutInt(uti + "", uli);
        }
        else
        {
            _myunitsData.PutInt(uti + "", uli);
        }

        // The server's queue object replaces the local one whole; it is not merged.
        QueueManager.myQueue = o.GetSFSObject("queues");


        if (HomeSceneController.instance != null)
        {
            int maxXP = o.GetInt("mxp");
            HomeSceneController.instance.serverBoostUnit(uti, maxXP);
        }

        new UpgradeUnitCompleteNotifycationAdapter(UnitNameResolver.resolve(uti * 100).getText(), uli).show();
    }

    private void HandleUnitUpdate(ISFSObject o)
    {
        //reset & save queue
        QueueManager.myQueue = o.GetSFSObject("queues");

        if (HomeSceneController.instance != null)
        {
            HomeSceneController.instance.serverUpgradeUnit(QueueManager.unitType);
        }
    }

    private void HandleUnitFinish(ISFSObject o)
    {
        // An error response carries no level change. Only cheat_time is forwarded to the home
        // scene; other codes are only logged.
        if (o.ContainsKey("error_code"))
        {
            Debug.LogErrorFormat("Error {0}", o.ToJson());
            int errorCode = o.GetInt("error_code");
            switch (errorCode)
            {
                case (int) SC_UnitErrorCode.cheat_time:
                    int uti = o.GetInt("uti");
                    if (HomeSceneController.instance != null)
                    {
                        HomeSceneController.instance.serverErrorFinishUpgradeUnitByCheatTime(uti);
                    }
                    break;
            }
        }
        else
        {
            int uti = o.GetInt("uti");
            int uli = o.GetInt("uli");
            bool isElite = UnitManager.isElite(uti);
            if (isElite)
            {
                _myelitesData.PutInt(uti + "", uli);
            }
            else
            {
                _myunitsData.PutInt(uti + "", uli);
            }

            QueueManager.myQueue = o.GetSFSObject("queues");

            if (HomeSceneController.instance != null)
            {
                int maxXP = o.GetInt("mxp");
                HomeSceneController.instance.serverFinishUpgradeUnit(uti, maxXP);
            }
            new UpgradeUnitCompleteNotifycationAdapter(UnitNameResolver.resolve(uti * 100).getText(), uli).show();
        }
    }

    private void HandleUnitInstant(ISFSObject o)
    {
        //key 10,20,30 . lv
        int uti = o.GetInt("uti");
        int uli = o.GetInt("uli");

        // Same level and queue update as the boost handler, except the queue is replaced before
        // the level is stored.
        QueueManager.myQueue = o.GetSFSObject("queues");
        bool isElite = UnitManager.isElite(uti);
        if (isElite)
        {
            _myelitesData.PutInt(uti + "", uli);
        }
        else
        {
            _myunitsData.PutInt(uti + "", uli);
        }

        if (HomeSceneController.instance != null)
        {
            int maxXP = o.GetInt("mxp");
            HomeSceneController.instance.serverInstantUnit(uti, maxXP);
        }

        new UpgradeUnitCompleteNotifycationAdapter(UnitNameResolver.resolve(uti * 100).getText(), uli).show();
    }

    private void HandleUnitCancel(ISFSObject o)
    {
        // The queue is replaced first, so the unit type read below comes from the new queue. Elite
        // types take their refund from "mps", other types from "mgold".
        QueueManager.myQueue = o.GetSFSObject("queues");

        if (HomeSceneController.instance != null)
        {
            int uti = QueueManager.myQueue.GetInt("uti");
            bool isElite = UnitManager.isElite(uti);
            int refund = 0;
            if (isElite)
            {
                refund = o.GetInt("mps");
            }
            else
            {
                refund = o.GetInt("mgold");
            }

            HomeSceneController.instance.serverCancelUnit(QueueManager.unitType, refund, isElite);
        }
    }

    public static GameObject InstantiateSpell(int type, Transform parent = null, bool loadUI = false)
    {
        //get id and path
        int id = type * 100;
        // Spell ids are type*100 at level 0. For a prefab id below 1000, getPrefabPath uses the
        // UI_ prefix and ignores the colour argument.
        string path = getPrefabPath(id, false, loadUI);
        GameObject go = ResourceManager.createGameObject(path);
        new SetParentJob(go.transform, parent).exe();

        return go;
    }

    public static GameObject InstantiateUnit(int type, string colorTroop, Transform parent = null, bool loadUI = false)
    {
        // Only the exact string "Blue" selects blue prefabs; any other value, including another
        // casing, selects red.
        bool isBlueUnit = colorTroop.Equals("Blue") == true;

        string path = getPrefabPathByType(type, isBlueUnit, loadUI);
        GameObject go = ResourceManager.createGameObject(path);
        new SetParentJob(go.transform, parent).exe();

        return go;
    }

    public static List<int> getLockItemIds(ResourceType type)
    {
        // Works on a copy of the BLACKFORTRESS table. Every level whose reward object has a key
        // equal to the enum name of type adds the id stored there, so repeated rewards appear more
        // than once.
        ISFSObject blackFortress = SFSObject.NewFromJsonData(RuntimeCenterData.BLACKFORTRESS.ToJson());
        List<int> ids = new List<int>();
        string[] lvsFB = blackFortress.GetKeys();
        string lvFB = string.Empty;
        ISFSObject lockItem = SFSObject.NewInstance();
        // типа Если в Чёрном замке есть награда то
        for (int j = 0; j < lvsFB.Length; j++)
        {
            lvFB = lvsFB[j];
            lockItem = blackFortress.GetSFSObject(lvFB).GetSFSObject("reward");
            if (lockItem.ContainsKey(type.ToString()))
            {
                ids.Add(lockItem.GetInt(type.ToString()));
            }
        }

        return ids;
    }

    public ISFSObject getUnlockUnits(int bID, int bLv)
    {
        // bLv is not used; the army type is the last digit of the building id.
        int selectedArmytype = getArmyTypeByBuilding(bID);
        return getUnlockUnits(selectedArmytype);
    }

    public ISFSObject getUnlockElites(int bID, int bLv)
    {
        int selectedArmytype = getArmyTypeByBuilding(bID);
        return getUnlockElites(selectedArmytype);
    }

    /// <summary>
    /// Lists elites that can be unlocked. Each owned unit type is prefixed with "10", so unit "12"
    /// becomes "1012", which isElite treats as elite. Types already in the elite store are skipped,
    /// and the rest are returned at level 1.
    /// </summary>
    public ISFSObject getUnlockableElites()
    {
        ISFSObject units = this._myunitsData;
        ISFSObject elites = this._myelitesData;
        string[] types = units.GetKeys();

        string type = string.Empty;

        // elite must be 1 at first time
        int firstTimeEliteLV = 1;

        ISFSObject obj = SFSObject.NewInstance();
        for (int i = 0; i < types.Length; i++)
        {
            type = "10" + types[i];
            if (!elites.ContainsKey(type))
            {
                obj.PutInt(type, firstTimeEliteLV);
            }
        }

        return obj;
    }

    public ISFSObject getUnlockUnits(int selectedArmytype)
    {
        return getUnits(selectedArmytype, this._myunitsData);
    }

    public ISFSObject getUnlockElites(int selectedArmytype)
    {
        return getUnits(selectedArmytype, this._myelitesData);
    }

    public static ISFSObject getUnits(int selectedArmytype, ISFSObject unitList)
    {
        // Keeps only the entries whose full id has the given army type. Example: key "12" at level
        // 3 gives id 1203 and army type 1. Kept entries are copied with their levels into a new
        // object, so unitList itself is not changed.
        ISFSObject newObj = SFSObject.NewInstance();

        string[] obs = unitList.GetKeys();
        string ob = string.Empty;
        int type = 0;
        int lv = 0;
        int unitID = 0;
        int armyType = 0;

        for (int i = 0; i < obs.Length; i++)
        {
            ob = obs[i];
            type = int.Parse(ob);
            lv = unitList.GetInt(ob);
            unitID = getID(type, lv);
            armyType = getArmyType(unitID);

            if (armyType == selectedArmytype)
            {
                newObj.PutInt(ob, lv);
            }
        }

        return newObj;
    }


    public ISFSObject getLockUnits(int bID, int bLv)
    {
        // Returns Black Fortress reward unit types at level 1 that the player does not own yet and
        // whose army type matches the building's; bLv is not used.
        List<int> lockIds = getLockItemIds(ResourceType.unit);
        int selectedArmytype = getArmyTypeByBuilding(bID);

        ISFSObject newObj = SFSObject.NewInstance();
        foreach (int lockId in lockIds)
        {
            //case already owned
            if (_myunitsData.ContainsKey(lockId.ToString()))
            {
                continue;
            }

            int unitID = getID(lockId, 1);
            int unitArmyType = getArmyType(unitID);

            //case not same army type
            if (unitArmyType != selectedArmytype)
            {
                continue;
            }

            newObj.PutInt(lockId.ToString(), 1);
        }

        return newObj;
    }

    public static string getUnlockText()
    {
        return new BlackFortressToUnlockLanguage().getText();
    }

    public static void useUnlockUnitAsDefault(int bid, int blv)
    {
        // Assigns the first unit type returned for the building's army type; the break makes any
        // later keys irrelevant. If that army type has no owned unit, nothing is written.
        ISFSObject obj = UnitManager.instance.getUnlockUnits(bid, blv);
        string[] units = obj.GetKeys();
        if (units != null)
        {
            string unit;
            foreach (string unitKey in units)
            {
                unit = unitKey;
                int unitType = int.Parse(unit);
                RuntimeCenterData.myUse.GetSFSObject("unitsuse").PutInt(bid.ToString(), unitType);
                break;
            }
        }
    }

    public int getUsingUnitID(int bID)
    {
        // Takes the unit type the building uses from unitsuse and reads its level from the
        // matching store. Returns -1 when the player does not own that type.
        int unitType = RuntimeCenterData.myUse.GetSFSObject("unitsuse").GetInt(bID.ToString());
        bool isElite = UnitManager.isElite(unitType);
        string key = unitType.ToString();
        if (isElite)
        {
            if (_myelitesData.ContainsKey(key))
            {
                int lv = _myelitesData.GetInt(key);
                return getID(unitType, lv);
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (_myunitsData.ContainsKey(key))
            {
                int lv = _myunitsData.GetInt(key);
                return getID(unitType, lv);
            }
            else
            {
                return -1;
            }
        }
    }

    public static int getUnitSizeByType(int unitType)
    {
        int unitID = getID(unitType, 1);
        return getUnitSize(unitID);
    }

    public static int getUnitSize(int unitID)
    {
        // Returns -1 when the UNIT table has no row for the id.
        if (!RuntimeCenterData.UNIT.ContainsKey(unitID.ToString()))
        {
            return -1;
        }
        else
        {
            return RuntimeCenterData.UNIT.GetSFSObject(unitID.ToString()).GetInt("unit_size");
        }
    }

    public static int getNewEliteID(int normalUnitID)
    {
        // Example: normal id 1203 becomes 101203, the same value getEliteIDByUnitID gives.
        return 100000 + normalUnitID;
    }

    public static int getOldEliteType(int newEliteType)
    {
        // Keeps the last two digits: 1012 becomes 12.
        return newEliteType % 100;
    }

    public static int getID(int type, int lv)
    {
        // Packs a type with a two-digit level, so type 12 at level 3 is 1203. getType and getLv
        // undo this, which holds only while the level stays below 100.
        return type * 100 + lv;
    }

    public static int getType(int id)
    {
        return id / 100;
    }

    public static int getLv(int id)
    {
        return id % 100;
    }

    public static int getArmyType(int id)
    {
        // Reads the army type from the thousands digit: 1203 gives 1, and elite id 101203 gives
        // (101203/1000)%100 = 1. Ids below 1000 go to HeroManager. Exactly 1000, 5000, 6000 and
        // 100000 match no branch and return 0.
        if (id < 1000)
        {
            return HeroManager.getArmyType(id);
        }
        else if (id > 1000 && id < 5000)
        {
            return id / 1000;
        }
        else if (id > 5000 && id < 6000)
        {
            return id / 1000;
        }
        else if (id > 6000 && id < 100000)
        {
            return id / 1000;
        }
        else if (id > 100000)
        {
            return (id / 1000) % 100;
        }
        else
        {
            return 0;
        }
    }

    public static ArmyType getArmyTypeByUnitType(int unitType)
    {
        // Uses the tens digit of the type: 12 gives 1, and elite type 1012 gives 101 % 100 = 1. A
        // result that is none of the four army types maps to None.
        int atype = unitType / 10;

        if (unitType > 1000)
        {
            atype = atype % 100;
        }

        return cast2ArmyTypeFromInt(atype);
    }

    public static ArmyType cast2ArmyTypeFromInt(int armyType)
    {
        if (armyType == (int) ArmyType.Infantry)
        {
            return ArmyType.Infantry;
        }
        else if (armyType == (int) ArmyType.Cavalry)
        {
            return ArmyType.Cavalry;
        }
        else if (armyType == (int) ArmyType.Skirmisher)
        {
            return ArmyType.Skirmisher;
        }
        else if (armyType == (int) ArmyType.Supporter)
        {
            return ArmyType.Supporter;
        }

        return ArmyType.None;
    }

    public static ArmyType armyTypeOf(int id)
    {
        int armyType = getArmyType(id);

        return cast2ArmyTypeFromInt(armyType);
    }

    public static string getPrefabPathByType(int type, bool isBlueUnit = true, bool isUI = false, bool isElite = false)
    {
        // Elites use level slot 50, so type 12 gives 1250 for an elite and 1200 otherwise.
        int id = isElite ? type * 100 + 50 : type * 100;
        return getPrefabPath(id, isBlueUnit, isUI);
    }

    public static string getPrefabPath(int id, bool isBlueUnit = true, bool isUI = false)
    {
        // Example: id 1203, blue, not UI, gives "Prefabs/Creep/1200/Blue1200". Prefab ids below
        // 1000 take the UI_ prefix whatever isBlueUnit and isUI say.
        int prefabId = getPrefabID(id);
        string poolPath = string.Empty;

        if (isUI)
        {
            poolPath = isBlueUnit ? "UI_Blue" : "UI_Red";
        }
        else
        {
            poolPath = isBlueUnit ? "Blue" : "Red";
        }

        bool isSpell = prefabId < 1000;
        if (isSpell)
        {
            return string.Format("Prefabs/Creep/{0}/{1}{2}", prefabId.ToString(), "UI_", prefabId.ToString());
        }

        return string.Format("Prefabs/Creep/{0}/{1}{2}", prefabId.ToString(), poolPath, prefabId.ToString());
    }

    public static int getPrefabID(int id)
    {
        // Drops the level so all levels of a type share one prefab: 1203 gives 1200. Elite id
        // 101203 and an id with level 55 both give (type % 100)*100 + 50, e.g. 1250. The two
        // listed ids are returned unchanged.
        int forPrefabID = 0;
        int lv = getLv(id);

        if (id == 4498 || id == 4499)
        {
            forPrefabID = id;
        }
        else if (lv >= 50)
        {
            forPrefabID = (id / 100 % 100) * 100 + 50;
        }
        else if (id > 100000)
        {
            forPrefabID = (id / 100 % 100) * 100 + 50;
        }
        else
        {
            forPrefabID = id / 100 * 100;
        }

        return forPrefabID;
    }

    public static int getUnitHeadSpriteID(int id)
    {
        int type = getType(id);
        int lv = getLv(id);

        int forSpriteID = 0;

        // Example: 1255 gives sprite 1012, while 1203 and 1250 give 12.
        if (lv > 50)
        {
            forSpriteID = 1000 + type;
        }
        else
        {
            forSpriteID = type;
        }

        return forSpriteID;
    }

    public static int getNameID(int id)
    {
        //5024
        int type = getType(id);
        int lv = getLv(id);

        int forNameID = 0;

        // Example: 1255 gives 1250, while 1203 gives 1200.
        if (lv > 50)
        {
            forNameID = type * 100 + 50;
        }
        else
        {
            forNameID = type * 100;
        }

        return forNameID;
    }

    public static int getSkillID(int id)
    {
        // Elite id 101203 and normal id 1203 both give 12, so elites share the skill of their base
        // unit.
        if (id > 100000)
        {
            return (id / 100 % 100);
        }
        else
        {
            return id / 100;
        }
    }

    public static int getArmyTypeByBuilding(int id)
    {
        // The last digit of a building id is its army type: e.g. 305 gives 5.
        return id % 10;
    }

    public static ISFSObject getUnitInfo(int id)
    {
        return RuntimeCenterData.UNIT.GetSFSObject(id.ToString());
    }

    public static bool isUnit(int type)
    {
        return type > 10;
    }

    public static int getRaceBuilding(int id)
    {
        // Reduces the race digit modulo 4 into the range 1..4. Id 1203 has digit 2 and gives 2; a
        // digit of 4 or 8 gives 0, which becomes 4.
        int race = id / 100 % 10 % 4;
        if (race == 0)
        {
            race = 4;
        }

        return race;
    }

    public static int getRace(int id)
    {
        return id / 100 % 10;
    }

    public void addUnit(int unitType)
    {
        // New units start at level 1 and are offered to both the attack and the defence building
        // for that id.
        int lv = 1;
        _myunitsData.PutInt(unitType + "", lv);
        int unitID = getID(unitType, lv);

        //attack
        int buildingID = BuildingManager.getBuildingIDByUnitAtk(unitID);
        add4Use(buildingID, unitType);

        //deff
        int buildingID2 = BuildingManager.getBuildingIDByUnitDef(unitID);
        add4Use(buildingID2, unitType);
    }

    private static void add4Use(int buildingID, int unitType)
    {
        //save using atk
        if (buildingID > 0 && RuntimeCenterData.myBuildingData.ContainsKey(buildingID + ""))
        {
            int lv = BuildingManager.getLv(buildingID);
            add4Use(buildingID, lv, unitType);
        }
    }

    private static void add4Use(int buildingID, int buildingLv, int unitType)
    {
        //0 ~not build
        if (buildingLv <= 0)
        {
            return;
        }

        // A building that already has an entry keeps it, so addUnit never replaces a unit in use.
        if (RuntimeCenterData.myUse.GetSFSObject("unitsuse").ContainsKey(buildingID + ""))
        {
            return;
        }
        RuntimeCenterData.myUse.GetSFSObject("unitsuse").PutInt(buildingID + "", unitType);
    }

    public static ISFSObject sortUnit(ISFSObject o)
    {
        // Each entry is turned into a full id for sorting with UnitSort, then split back into type
        // and level keys in a new object.
        List<int> list1 = new List<int>();
        string[] keys = o.GetKeys();
        foreach (string key in keys)
        {
            int v = getID(int.Parse(key), o.GetInt(key));
            list1.Add(v);
        }

        list1.Sort(UnitSort.getIns());

        ISFSObject newO = new SFSObject();
        for (int i = 0; i < list1.Count; i++)
        {
            newO.PutInt(getType(list1[i]) + "", getLv(list1[i]));
        }

        return newO;
    }

    /// <summary>
    /// Spells, units and elites are all checked; true if any of them holds an entry below the
    /// academy's maximum.
    /// </summary>
    public static bool checkUpgradableUnit(int academyLevel)
    {
        ISFSObject list = RuntimeCenterData.myspellData;
        bool f = checkUpgradableUnit(list, academyLevel);

        list = instance.myunitsData;
        bool p = checkUpgradableUnit(list, academyLevel);

        list = instance.myelitesData;
        bool e = checkUpgradableUnit(list, academyLevel);
        if (f || p || e)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static bool isEliteByID(int unitID)
    {
        int type = getType(unitID);
        int lv = getLv(unitID);

        // Either a level above 50 or an elite type counts. Example: 1255 is elite by level; 101203
        // is elite because its type 1012 is above 1000.
        if (lv > 50)
        {
            return true;
        }
        
        return isElite(type);
    }

    public static bool isElite(int unitType)
    {
        return unitType > 1000;
    }

    public int getEliteIDByUnitID(int unitID)
    {
        int type = getType(unitID);
        int lv = getLv(unitID);

        // Example: 1203 gives type 1012 and id 101203.
        int newEliteType = 1000 + type;
        return getID(newEliteType, lv);
    }

    private static bool checkUpgradableUnit(ISFSObject o, int academyLevel)
    {
        //case academy not exist
        if (academyLevel == 0)
        {
            return false;
        }

        string[] keys = o.GetKeys();
        string key = string.Empty;
        int type = 0;
        int lv = 0;
        int maxLv = 0;

        // The TROOP_UPGRADE row for the academy level holds each type's maximum under "t" plus the
        // type. The loop returns true at the first entry below its maximum.
        ISFSObject maxLvs = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject(academyLevel.ToString());

        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            type = int.Parse(key);
            lv = o.GetInt(key);
            maxLv = maxLvs.GetInt(string.Format("t{0}", type));
            if (maxLv > lv)
            {
                return true;
            }
        }

        return false;
    }

    public int getTrainCostUnitType(int unitType)
    {
        int unitId = getCurrentUnitIdByUnitType(unitType);
        return getTrainCostUnitId(unitId);
    }

    public int getTrainCostUnitId(int unitId)
    {
        ISFSObject sfsObject = getRunTimeSFSFObjectByUnitId(unitId);
        ISFSObject unitInfo = sfsObject.GetSFSObject(unitId.ToString());

        return unitInfo.GetInt("train_cost");
    }

    public int getTrainTimeByUnitType(int unitType)
    {
        int unitId = getCurrentUnitIdByUnitType(unitType);

        return getTrainTimeByUnitId(unitId);
    }

    public int getTrainTimeByUnitId(int unitId)
    {
        ISFSObject sfsObject = getRunTimeSFSFObjectByUnitId(unitId);
        ISFSObject unitInfo = sfsObject.GetSFSObject(unitId.ToString());

        return unitInfo.GetInt("train_time");
    }

    private ISFSObject getRunTimeSFSFObjectByUnitId(int unitId)
    {
        // Picks the army type's table holding train_cost and train_time; for any other army type
        // it returns null.
        switch (getArmyType(unitId))
        {
            case (int) ArmyType.Infantry:
                return RuntimeCenterData.INFANTRY;
            case (int) ArmyType.Skirmisher:
                return RuntimeCenterData.SKIRMISHER;
            case (int) ArmyType.Supporter:
                return RuntimeCenterData.SUPPORTER;
            case (int) ArmyType.Cavalry:
                return RuntimeCenterData.CALVARY;
            default:
                return null;
        }
    }

    private int getLevelByUnitType(int unitType)
    {
        if (_myunitsData.ContainsKey(unitType.ToString()))
        {
            return _myunitsData.GetInt(unitType.ToString());
        }
        else
        {
            return 0;
        }
    }

    public int getCurrentUnitIdByUnitType(int unitType)
    {
        // Unowned types get level 0, so type 12 gives id 1200.
        int lv = getLevelByUnitType(unitType);
        return unitType * 100 + lv;
    }

    public int getCurrentTotalUnitByUnitType(int unitType)
    {
        // Capacity for the current id, minus this type's casualties; the result can be zero or
        // negative.
        int unitID = getCurrentUnitIdByUnitType(unitType);
        int unitTotalByBarrack = UnitTotal.get(unitID);
        //getCasualtiesByUnitType
        int unitTotalByCasualty = ReinforcementController.instance.casualties.getCasualtiesByUnitType(unitType);

        return unitTotalByBarrack - unitTotalByCasualty;
    }

    public bool isHaveUnitToRaid()
    {
        // Stops at the first owned unit type that still has units after casualties.
        string[] unitTypes = _myunitsData.GetKeys();
        int unitType = 0;
        for (int i = 0; i < unitTypes.Length; i++)
        {
            unitType = int.Parse(unitTypes[i]);
            if (getCurrentTotalUnitByUnitType(unitType) > 0)
            {
                return true;
            }
        }

        return false;
    }

    public class UnitSort : IComparer<int>
    {
        private static UnitSort ins;

        public UnitSort()
        {
        }

        public static UnitSort getIns()
        {
            if (ins == null)
            {
                ins = new UnitSort();
            }

            return ins;
        }

        public int Compare(int x, int y)
        {
            //sort theo Somen, tank, cung ma thong
            int xRace = UnitManager.getRace(x);
            int yRace = UnitManager.getRace(y);

            //check race
            int xrt = UnitManager.getType(x) / 10;
            int yrt = UnitManager.getType(y) / 10;

            if (xRace < yRace)
            {
                return -1;
            }
            else if (xRace == yRace)
            {
                if (xrt < yrt)
                {
                    return -1;
                }
                else if (xrt > yrt)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 1;
            }
        }
    }
}
