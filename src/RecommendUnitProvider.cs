/*
 * Recommends unit and elite upgrades allowed by the current academy level, kept in a lazily
 * created singleton and trimmed to four entries with affordable ones first. Units already at their
 * cap or currently being researched are left out, and no units are loaded while the academy is
 * upgrading, missing or at level zero or below.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

public class RecommendUnitProvider
{
    public static RecommendUnitProvider _ins;

    private bool reloadListCompleted;

    public static RecommendUnitProvider ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new RecommendUnitProvider();
                _ins.init();
            }
            return _ins;
        }
    }

    public List<RecommendObject> itemUnits { get; private set; }

    private void init()
    {
        itemUnits = new List<RecommendObject>();
        reloadListCompleted = false;
        loadUpgradableList();
        setData();
        sortNFilter(4);
    }

    private void loadUpgradableList()
    {
        if (checkAcademyCondition())
        {
            return;
        }
        int hLevel = HomeSceneController.instance.academy.level;
        // Unit data maps troop types, as numeric strings, to current levels; each key is parsed
        // with int.Parse.
        ISFSObject units = UnitManager.instance.myUnitsAndElitesData;
        string[] keys = units.GetKeys();
        string key = string.Empty;
        int troopType = 0;
        int troopLevel = 0;
        int maxTroopLevel = 0;
        RecommendObject rec;
        int unitId;
        ISFSObject upgrade = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject(hLevel.ToString());
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            troopType = int.Parse(key);
            troopLevel = units.GetInt(key);
            unitId = UnitManager.getID(troopType, troopLevel);
            // The cap for each type comes from the academy-level row of the troop upgrade table;
            // only types below their cap qualify.
            maxTroopLevel = upgrade.GetInt(string.Format("t{0}", troopType));
            if (maxTroopLevel > troopLevel)
            {
                if (checkCondition(unitId))
                {
                    continue;
                }
                // Stores the troop type with the level one above the current, so level 2 becomes a
                // recommendation for level 3.
                rec = new RecommendObject(RecommendType.unit, troopType, troopLevel + 1);
                itemUnits.Add(rec);
            }
        }
        reloadListCompleted = true;
    }

    private bool checkAcademyCondition()
    {
        if (QueueManager.isAcademyUpgrading()
            || HomeSceneController.instance == null || HomeSceneController.instance.academy.level <= 0)
        {
            return true;
        }
        return false;
    }

    private bool checkCondition(int itemId)
    {
        // Returns true, excluding the unit, when the queued unit id equals its UnitManager id plus
        // one.
        if (QueueManager.unitId == itemId + 1)
        {
            return true;
        }
        return false;
    }

    private void setData()
    {
        int itemId;
        ISFSObject unit;
        int gold = 0;
        for (int i = 0; i < itemUnits.Count; i++)
        {
            if (!reloadListCompleted)
            {
                break;
            }
            RecommendObject item = itemUnits[i];
            // itemId is the current-level id, and the cost read is up_cost of the next id in the
            // unit table, so type 12 targeting level 3 reads entry "1203".
            itemId = item.recommendid * 100 + item.recommendlevel - 1;
            unit = RuntimeCenterData.UNIT.GetSFSObject((itemId + 1).ToString());
            gold = unit.GetInt("up_cost");
            // Affordable units get a plain gold cost and flag 1; others get the cost in a red tag
            // and flag 0, which the sort places after them.
            if (SmartFoxConnection.isEnoughGold(gold))
            {
                item.setResource(string.Format("&g;  {0}", GameUtils.formatNumber(gold)));
                item.setEnoughCondition(1);
            }
            else
            {
                item.setResource(string.Format("&g;  <color=red>{0}</color>", GameUtils.formatNumber(gold)));
                item.setEnoughCondition(0);
            }
        }
    }

    private void sortNFilter(int row)
    {
        itemUnits.Sort(RecommendObjectSort.getIns());
        if (!reloadListCompleted) return;
        if (itemUnits.Count > row)
        {
            itemUnits.RemoveRange(row, itemUnits.Count - row);
        }
    }

    public void reloadUpgradableList()
    {
        reloadListCompleted = false;
        itemUnits.Clear();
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
