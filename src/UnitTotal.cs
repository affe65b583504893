/*
 * Works out troop capacity from the player's buildings. getCapacity adds up the master-data
 * capacity of every built barrack, or of every built defence camp. The get overloads find the
 * building that hosts a unit id, take the capacity row for its level and divide it by the unit's
 * size. That gives how many of that unit fit.
 */
using Sfs2X.Entities.Data;

public class UnitTotal
{
    public UnitTotal()
    {
    }    

    public static int getCapacity(bool isAtk = true)
    {
        int maxSize = 0;
        ISFSObject building = RuntimeCenterData.myBuildingData;
        foreach (string key in building.GetKeys())
        {
            int buildingID = int.Parse(key);

            int buildingType = BuildingManager.getBuildingType(buildingID);
            int lv = building.GetSFSObject(key).GetInt("bl");

            // Attack mode counts barracks and defence mode counts defence camps; other building
            // types add nothing.
            if ((isAtk && buildingType == (int)BuildingType.BARRACK) || (!isAtk && buildingType == (int)BuildingType.DEF_CAMP))
            {
                if (lv <= 0)
                {
                    continue;
                }

                maxSize +=
                    BuildingManager.getBuildingMasterData(buildingID, lv).GetInt("capacity");
            }
        }
        return maxSize;
    }

    //build x soldiers = y size
    public static int get(int unitID, bool isAtk = true)
    {
        //get max lv by building
        int bID = isAtk ? BuildingManager.getBuildingIDByUnitAtk(unitID) : BuildingManager.getBuildingIDByUnitDef(unitID);

        // A building the player does not have is treated as level 1.
        int bLv = RuntimeCenterData.myBuildingData.ContainsKey(bID + "")
            ? RuntimeCenterData.myBuildingData.GetSFSObject(bID + "").GetInt("bl")
            : 1;

        return get(unitID, bID, bLv);
    }
    
    public static int get(int unitID, int bID, int bLv)
    {
        //0 ~not build
        if (bLv <= 0)
        {
            return 0;
        }

        // Defence camps read DEF_CAMP's level rows; every other building type reads BARRACK.
        ISFSObject o = BuildingManager.getBuildingType(bID) == (int)BuildingType.DEF_CAMP ? RuntimeCenterData.DEF_CAMP : RuntimeCenterData.BARRACK;

        int capacity = 0;
        if (o != null)
        {
            ISFSObject barrackOrDef = o.GetSFSObject(bLv.ToString());
            if (barrackOrDef != null)
            {
                capacity = barrackOrDef.GetInt("capacity");
            }
        }

        //get size by unit
        int unitSize = 1;
        ISFSObject unit = RuntimeCenterData.UNIT.GetSFSObject(unitID.ToString());
        if (unit != null)
        {
            unitSize = unit.GetInt("unit_size");
        }
        
        // Integer division drops the remainder: capacity 20 with unit size 3 gives 6. A missing
        // level row gives 0, and a missing unit row counts as size 1.
        return capacity/unitSize;
    }
}
