/*
 * Builds the list of building upgrades to recommend, held in a lazily created singleton. The list
 * is filled from the home scene's buildings, priced against the player's gold, sorted so
 * affordable entries come first, then cut to four. reloadUpgradableList rebuilds it from scratch,
 * while updateData only re-prices and re-sorts the existing entries; init and both of these run
 * load, price, then sort-and-trim in that order.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

public class RecommendBuildingProvider
{
    public static RecommendBuildingProvider _ins;

    private bool reloadListCompleted;

    /// <summary>
    /// First access constructs and fills the list, so HomeSceneController.instance must already
    /// exist then; later reads return the cached entries until a reload.
    /// </summary>
    public static RecommendBuildingProvider ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new RecommendBuildingProvider();
                _ins.init();
            }
            return _ins;
        }
    }

    public List<RecommendObject> itemBuildings { get; private set; }

    private void init()
    {
        itemBuildings = new List<RecommendObject>();
        reloadListCompleted = false;
        loadUpgradableList();
        setData();
        sortNFilter(4);
    }

    private void loadUpgradableList()
    {
        List<BuildingV2> buildings = HomeSceneController.instance.listBuildingV2;
        for (int i = 0; i < buildings.Count; i++)
        {
            int bId = buildings[i].id;
            int bLv = buildings[i].level;
            int bType = buildings[i].type;
            // Only buildings with an id above zero that BuildingManager reports as upgradable are
            // considered; the entry stores the target level, so a level 3 building is recommended
            // for level 4.
            if (bId > 0 && bLv >= 0 && BuildingManager.upgradable(bId, bLv))
            {
                if (checkCondition(bId, bType))
                {
                    continue;
                }
                RecommendObject rec = new RecommendObject(RecommendType.building, bId, bLv + 1);
                itemBuildings.Add(rec);
            }
        }
        reloadListCompleted = true;
    }

    /// <summary>
    /// Returns true to exclude a building: it is already queued, its tower or gate type has an
    /// upgrade running, it is the academy while a unit or spell is queued, or it is the forge while
    /// a hero item is queued.
    /// </summary>
    private bool checkCondition(int buildingId, int buildingType)
    {
        if (QueueManager.isUpgrading(buildingId))
        {
            return true;
        }
        if ((QueueManager.isTowerUpgrading() && buildingType == (int)BuildingType.DEF_TOWER) || (QueueManager.isGateUpgrading() && buildingType == (int)BuildingType.DEF_GATE))
        {
            return true;
        }
        if (QueueManager.unitId > 0 || QueueManager.spellId > 0)
        {
            if (buildingType == (int)BuildingType.ACADEMY)
            {
                return true;
            }
        }
        if (QueueManager.heroId > 0 && buildingType == (int)BuildingType.FORGE)
        {
            return true;
        }
        return false;
    }

    private void setData()
    {
        for (int i = 0; i < itemBuildings.Count; i++)
        {
            if (!reloadListCompleted)
            {
                break;
            }
            BuildingV2 building = HomeSceneController.instance.getById(itemBuildings[i].recommendid);
            string strGold = GameUtils.formatNumber(building.upgradeCost);
            if (SmartFoxConnection.isEnoughGold(building.upgradeCost))
            {
                // Affordable costs follow the &g; token in plain text and get flag 1; others are
                // wrapped in a red color tag and get 0, which the sort places after them.
                itemBuildings[i].setResource(string.Format("&g;  {0}", strGold));
                itemBuildings[i].setEnoughCondition(1);
            }
            else
            {
                itemBuildings[i].setResource(string.Format("&g;  <color=red>{0}</color>", strGold));
                itemBuildings[i].setEnoughCondition(0);
            }
        }
    }

    private void sortNFilter(int row)
    {
        itemBuildings.Sort(RecommendObjectSort.getIns());
        if (!reloadListCompleted) return;
        if (itemBuildings.Count > row)
        {
            itemBuildings.RemoveRange(row, itemBuildings.Count - row);
        }
    }

    public void reloadUpgradableList()
    {
        reloadListCompleted = false;
        itemBuildings.Clear();
        loadUpgradableList();
        setData();
        sortNFilter(4);
    }

    public void updateData()
    {
        setData();
        sortNFilter(4);
    }
}
