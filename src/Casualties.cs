/*
 * Holds counts per unit type in four maps keyed by unit type id string, one map per army type.
 * handleGetReinforce installs the server's maps after setting negative counts to zero.
 * updateCasualties adds deltas to the matching map and then sends all four maps as a casualties
 * message. The array and dic fields reference the same four objects, and the public getters return
 * copies made by a JSON round trip, so callers cannot change the stored counts.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using Shared_Library.Data;

public class Casualties
{
    /// <summary>
    /// Four empty maps let lookups work before server data arrives.
    /// </summary>
    public Casualties()
    {
        array = new ISFSObject[4];
        array[0] = SFSObject.NewInstance();
        array[1] = SFSObject.NewInstance();
        array[2] = SFSObject.NewInstance();
        array[3] = SFSObject.NewInstance();

        dic = new Dictionary<int, ISFSObject>();
        dic.Add((int)ArmyType.Infantry, array[0]);
        dic.Add((int)ArmyType.Skirmisher, array[1]);
        dic.Add((int)ArmyType.Supporter, array[2]);
        dic.Add((int)ArmyType.Cavalry, array[3]);
    }

    //array[0] = inf_ca
    //array[1] = ski_ca
    //array[2] = sup_ca
    //array[3] = cav_ca

    Dictionary<int, ISFSObject> dic;

    /// <summary>
    /// Same objects as dic's values, in infantry, skirmisher, supporter, cavalry order;
    /// handleGetReinforce reassigns both so they stay aligned.
    /// </summary>
    ISFSObject[] array;

    /// <summary>
    /// updateClientCasualties stores these ids under themselves and takes their army type from
    /// getArmyTypeByUnitType; any other id is first mapped with getArmyType and getType.
    /// </summary>
    const int COMMON_CASUALITIES_UNIT_TYPE_1 = 11;
    const int COMMON_CASUALITIES_UNIT_TYPE_2 = 12;
    const int COMMON_CASUALITIES_UNIT_TYPE_3 = 13;
    const int COMMON_CASUALITIES_UNIT_TYPE_4 = 14;
    const int COMMON_CASUALITIES_UNIT_TYPE_5 = 15;
    const int COMMON_CASUALITIES_UNIT_TYPE_6 = 16;

    const int COMMON_CASUALITIES_INF_UNIT_TYPE_1 = 1011;
    const int COMMON_CASUALITIES_INF_UNIT_TYPE_2 = 1012;
    const int COMMON_CASUALITIES_INF_UNIT_TYPE_3 = 1013;
    const int COMMON_CASUALITIES_INF_UNIT_TYPE_4 = 1014;
    const int COMMON_CASUALITIES_INF_UNIT_TYPE_5 = 1015;
    const int COMMON_CASUALITIES_INF_UNIT_TYPE_6 = 1016;

    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_1 = 21;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_2 = 22;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_3 = 23;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_4 = 24;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_5 = 25;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_6 = 26;

    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_1 = 1021;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_2 = 1022;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_3 = 1023;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_4 = 1024;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_5 = 1025;
    const int COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_6 = 1026;

    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_1 = 31;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_2 = 32;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_3 = 33;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_4 = 34;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_5 = 36;

    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_1 = 1031;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_2 = 1032;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_3 = 1033;
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_4 = 1034; 
    const int COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_5 = 1036;

    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_1 = 41;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_2 = 42;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_3 = 43;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_4 = 44;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_5 = 46;

    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_1 = 1041;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_2 = 1042;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_3 = 1043;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_4 = 1044;
    const int COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_5 = 1046;


    /// <summary>
    /// Each getter serializes the live map to JSON and parses it back, giving an independent copy.
    /// </summary>
    public ISFSObject infantries
    {
        get
        {
            return SFSObject.NewFromJsonData(dic[(int)ArmyType.Infantry].ToJson());
        }
    }
    public ISFSObject suppoters
    {
        get
        {
            return SFSObject.NewFromJsonData(dic[(int)ArmyType.Supporter].ToJson());
        }
    }
    public ISFSObject skirmishers
    {
        get
        {
            return SFSObject.NewFromJsonData(dic[(int)ArmyType.Skirmisher].ToJson());
        }
    }
    public ISFSObject cavalries
    {
        get
        {
            return SFSObject.NewFromJsonData(dic[(int)ArmyType.Cavalry].ToJson());
        }
    }

    /// <summary>
    /// Each response map is clamped by checkData and then installed as is; one fixObject collects
    /// the clamped keys from all four maps.
    /// </summary>
    public void handleGetReinforce(ISFSObject data)
    {
        ISFSObject fixObject = SFSObject.NewInstance();
        array[0] = checkData(data.GetSFSObject("inf_ca"), fixObject);
        array[1] = checkData(data.GetSFSObject("ski_ca"), fixObject);
        array[2] = checkData(data.GetSFSObject("sup_ca"), fixObject);
        array[3] = checkData(data.GetSFSObject("cav_ca"), fixObject);

        // Reassigning dic points it at the new objects. When keys were clamped, updateCasualties
        // adds 0 to them, so counts stay the same while the corrected state is sent.
        dic[(int)ArmyType.Infantry] = array[0];
        dic[(int)ArmyType.Skirmisher] = array[1];
        dic[(int)ArmyType.Supporter] = array[2];
        dic[(int)ArmyType.Cavalry] = array[3];
        // Only a fixed count goes back to the server, with the state just installed.
        if (fixObject.Size() > 0)
            updateCasualties(fixObject);
    }

    //fix casualty < 0
    private ISFSObject checkData(ISFSObject data, ISFSObject fixObject)
    {
        // Changes data in place and returns it: a key at -2 becomes 0 in data and is also written
        // as 0 into fixObject.
        string[] listKeys = data.GetKeys();
        string unitKey;
        for(int i = 0; i < listKeys.Length; i++){
            unitKey = listKeys[i];
            if(data.GetInt(unitKey) < 0){
                fixObject.PutInt(unitKey, 0);
                data.PutInt(unitKey, 0);
            }
        }
        return data;
    }

    /// <summary>
    /// Adds number to the stored count, so a negative number lowers it.
    /// </summary>
    private void addCasualty(ISFSObject o, int unitTypeId, int number)
    {
        int value = o.GetInt(unitTypeId.ToString());
        value += number;
        o.PutInt(unitTypeId.ToString(), value);
    }

    /// <summary>
    /// Reads the live map for the unit's army type, not a copy.
    /// </summary>
    public int getCasualtiesByUnitType(int unitType){
        int armyType = (int)UnitManager.getArmyTypeByUnitType(unitType);
        return dic[armyType].GetInt(unitType.ToString());
    }

    public ISFSObject getCasuatlyByArmyType(ArmyType armyType){
        return SFSObject.NewFromJsonData(dic[(int)armyType].ToJson());
    }

    /// <summary>
    /// Applies the deltas locally, then sends the full four-map snapshot rather than just the
    /// deltas.
    /// </summary>
    public void updateCasualties(ISFSObject myCasualties)
    {
        updateClientCasualties(myCasualties);
        sendUpdateCasualtiesToServer();
    }


    /// <summary>
    /// Every key must parse as an int, or int.Parse throws. Listed ids keep their own id; other ids
    /// are mapped by UnitManager to an army type and a common id before the delta is added.
    /// HomeSceneController is told about each unit when it exists.
    /// </summary>
    private void updateClientCasualties(ISFSObject myCasualties)
    {
        string[] keys = myCasualties.GetKeys();
        string key;
        int num = 0;
        int number = 0;
        int unitCommonId = 0;
        ArmyType armyType;
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            number = myCasualties.GetInt(key);
            num = int.Parse(key);
            if(num == COMMON_CASUALITIES_UNIT_TYPE_1 || num == COMMON_CASUALITIES_UNIT_TYPE_2 || num == COMMON_CASUALITIES_UNIT_TYPE_3 || num == COMMON_CASUALITIES_UNIT_TYPE_4 || num == COMMON_CASUALITIES_UNIT_TYPE_5 || num == COMMON_CASUALITIES_UNIT_TYPE_6
                || num == COMMON_CASUALITIES_INF_UNIT_TYPE_1 || num == COMMON_CASUALITIES_INF_UNIT_TYPE_2 || num == COMMON_CASUALITIES_INF_UNIT_TYPE_3 || num == COMMON_CASUALITIES_INF_UNIT_TYPE_4 || num == COMMON_CASUALITIES_INF_UNIT_TYPE_5 || num == COMMON_CASUALITIES_INF_UNIT_TYPE_6
                || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_1 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_2 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_3 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_4 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_5 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_6 
                || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_1 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_2 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_3 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_4 || num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_5 | num == COMMON_CASUALITIES_CAV_UNIT_TYPE_LOW_LEVEL_6
                || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_1 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_2 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_3 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_4 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_5
                || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_1 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_2 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_3 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_4 || num == COMMON_CASUALITIES_SUP_UNIT_TYPE_LOW_LEVEL_5
                || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_1 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_2 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_3 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_4 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_5
                || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_1 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_2 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_3 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_4 || num == COMMON_CASUALITIES_SKI_UNIT_TYPE_LOW_LEVEL_5)
            {
                unitCommonId = num;
                armyType = UnitManager.getArmyTypeByUnitType(unitCommonId);
            }
            else
            {
                armyType = (ArmyType)UnitManager.getArmyType(num);
                unitCommonId = UnitManager.getType(num);
            }
            updateCasualtiesByArmyType(armyType, unitCommonId, number);
            if(HomeSceneController.instance != null)
            {
                HomeSceneController.instance.serverReinforceUnit(unitCommonId);
            }
        }

    }

    private void updateCasualtiesByArmyType(ArmyType armyType, int unitType,	 int number)
    {
        addCasualty(dic[(int)armyType], unitType, number);
    }
    /// <summary>
    /// The payload carries copies of all four maps.
    /// </summary>
    private void sendUpdateCasualtiesToServer(){
        SmartFoxConnection.send("casualties", toSFSObject(), null);
    }

    public ISFSObject toSFSObject()
    {
        ISFSObject obj = SFSObject.NewInstance();
        obj.PutSFSObject("inf_ca", infantries);
        obj.PutSFSObject("sup_ca", suppoters);
        obj.PutSFSObject("ski_ca", skirmishers);
        obj.PutSFSObject("cav_ca", cavalries);
        return obj;
    }
}
