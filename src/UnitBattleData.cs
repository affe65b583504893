/*
 * Static helpers that build battle setup payloads from RuntimeCenterData: unit counts for each
 * side, heroes, spells and defence building ids. Unit totals come from UnitTotal. For the
 * attacking side, the stored count for each unit type is subtracted through
 * ReinforcementController. Unit, spell and defence ids are built from a type and a level with
 * UnitManager.getID.
 */
using Sfs2X.Entities.Data;
using Shared_Library.Data;

public class UnitBattleData
{
	public UnitBattleData ()
    {
	
	}
    public static ISFSObject getLeft()
    {
        return getUnits(UnitSide.Left);
    }

    public static ISFSObject getRight()
    {
        return getUnits(UnitSide.Right);
    }

    /// <summary>
    /// Left reads buildings of type 60 as the attacking side; right reads type 15 with isAtk false,
    /// so nothing is subtracted.
    /// </summary>
    private static ISFSObject getUnits(UnitSide side)
    {
        if (side== UnitSide.Left)
        {
            return getUnits(60);
        }
        return getUnits(15, false);
    }

    /// <summary>
    /// unitsuse maps building indices to unit numbers. For each existing building of type bType,
    /// the unit's level is looked up and that leveled id's total is written. PutInt overwrites, so
    /// two buildings yielding the same id keep only the last total.
    /// </summary>
    private static ISFSObject getUnits(int bType, bool isAtk = true)
    {
        ISFSObject ret = SFSObject.NewInstance();
        ISFSObject unitsuse = RuntimeCenterData.myUse.GetSFSObject("unitsuse");
        string[] keys = unitsuse.GetKeys();
        string key = string.Empty;
        int index = 0;
        int type = 0;
        int num = 0;
        int level = 0;
        int unitType = 0;
        int total = 0;
		
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            index = int.Parse(key);
            if (BuildingManager.hasBuilding(index))
            {
                type = BuildingManager.getBuildingType(index);
                if (type == bType)
                {
                    num = unitsuse.GetInt(key);
					
                    level = UnitManager.instance.myUnitsAndElitesData.GetInt(num.ToString());
                    unitType = UnitManager.getID(num, level);
                    total = UnitTotal.get(unitType, isAtk);
                    if (isAtk)
                    {
                        // The subtraction is keyed by the unleveled number num: a total of 20 with
                        // 3 stored gives 17.
                        total -= ReinforcementController.instance.casualties.getCasualtiesByUnitType(num);
                    }
                    ret.PutInt(unitType.ToString(), total);
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Each herosuse value is a hero id, and its int array from myheroesData is copied under that
    /// id.
    /// </summary>
    public static ISFSObject getHeroes()
    {
        ISFSObject ret = SFSObject.NewInstance();
        ISFSObject heroesuse = RuntimeCenterData.myUse.GetSFSObject("herosuse");
        string[] keys = heroesuse.GetKeys();
        foreach (string key in keys)
        {
            int v = heroesuse.GetInt(key);
            ret.PutIntArray(v.ToString(), RuntimeCenterData.myheroesData.GetIntArray(v.ToString()));
        }
        return ret;
    }

    public static ISFSObject getSpell()
    {
        int c= getSpellCapacity();

        // Zero or negative capacity yields an empty object, with no spell list.
        if (c <= 0)
            return SFSObject.NewInstance();
        int[] sl= getSpellIDs();
        ISFSObject ret = SFSObject.NewInstance();
        ret.PutIntArray("spell_list", sl);
        ret.PutInt("spell_capacity", c);
        return ret;
    }

    /// <summary>
    /// Capacity comes from building key 111's level (bl) looked up in GUNSHIP; without that
    /// building it is 0.
    /// </summary>
    private static int getSpellCapacity()
    {
        if (RuntimeCenterData.myBuildingData.ContainsKey(111.ToString()) == false)
        { 
            return 0;
        }
        int lvGS = RuntimeCenterData.myBuildingData.GetSFSObject(111.ToString()).GetInt("bl");
        ISFSObject config_gs = RuntimeCenterData.GUNSHIP.GetSFSObject("" + lvGS);
        return config_gs.GetInt("capacity");
    }

    /// <summary>
    /// Keys are spell types and values are levels; index i of the result matches keys[i], whatever
    /// the loop direction.
    /// </summary>
    private static int[] getSpellIDs()
    {
        ISFSObject spells = RuntimeCenterData.myspellData;
		string[] keys = spells.GetKeys ();
		int[] spellIds = new int[keys.Length];
		for (int i = keys.Length - 1; i >= 0; i--) 
        {
            string key = keys[i];
            int typeID = int.Parse(key);
            int levelID = spells.GetInt(key);
            spellIds[i] = UnitManager.getID(typeID, levelID);
        }
        return spellIds;
    }

    /// <summary>
    /// The result has one slot per defbuse entry, and an entry missing from myGateTowerData stays 0
    /// at its index.
    /// </summary>
    public static int[] getDefBuildingIDs()
    {
        int[] defIDs = RuntimeCenterData.myUse.GetIntArray("defbuse");
        int len = defIDs.Length;
        int[] defenceIds = new int[len];
        ISFSObject myGateTowerData = BuildingManager.instance.myGateTowerData;
        
        int key;
        int defenceId;
        int bLevel;
        string str = string.Empty;
        for (int i = 0; i < len; i++)
        {
            key = defIDs[i];
            str = key.ToString();
            
            if(myGateTowerData.ContainsKey(str))
            {
                bLevel = myGateTowerData.GetSFSObject(str).GetInt("bl");
                defenceId = UnitManager.getID(key, bLevel);
                defenceIds[i] = defenceId;
            }
        }
        return defenceIds;
    }
}
