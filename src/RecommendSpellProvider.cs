/*
 * Recommends spell upgrades the academy currently allows, as a lazily created singleton holding at
 * most four entries. Loading compares each owned spell's level with the academy-level cap and
 * skips the spell already being researched; pricing reads the gold cost from the spell table and
 * flags affordability. Nothing is loaded while the academy is upgrading, missing or at level zero
 * or below.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

public class RecommendSpellProvider
{
    public static RecommendSpellProvider _ins;

    private bool reloadListCompleted;

    public static RecommendSpellProvider ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new RecommendSpellProvider();
                _ins.init();
            }
            return _ins;
        }
    }

    public List<RecommendObject> itemSpells { get; private set; }

    private void init()
    {
        itemSpells = new List<RecommendObject>();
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
        ISFSObject spells = RuntimeCenterData.myspellData;
        string[] keys = spells.GetKeys();
        string key = string.Empty;
        int troopType = 0;
        int troopLevel = 0;
        int maxTroopLevel = 0;
        RecommendObject rec;
        int spellId;
        // Caps come from the troop upgrade table row for the current academy level, under keys of
        // the form "t" plus the troop type, such as "t12".
        ISFSObject upgrade = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject(hLevel.ToString());
        for (int i = 0; i < keys.Length; i++)
        {
            key = keys[i];
            // Spell data keys are troop types as numeric strings; int.Parse throws on any other
            // key.
            troopType = int.Parse(key);
            troopLevel = spells.GetInt(key);
            spellId = UnitManager.getID(troopType, troopLevel);
            maxTroopLevel = upgrade.GetInt(string.Format("t{0}", troopType));
            if (maxTroopLevel > troopLevel)
            {
                if (checkCondition(spellId))
                {
                    continue;
                }
                // The entry stores the troop type and the next level; a spell at level 3 with a
                // cap of 5 is recommended for level 4.
                rec = new RecommendObject(RecommendType.spell, troopType, troopLevel + 1);
                itemSpells.Add(rec);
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
        // Excludes the spell when the queued spell id equals its UnitManager id plus one.
        if (QueueManager.spellId == itemId + 1)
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
        for (int i = 0; i < itemSpells.Count; i++)
        {
            if (!reloadListCompleted)
            {
                break;
            }
            RecommendObject item = itemSpells[i];
            // Recovers the current-level id from the type and target level, then reads the next
            // id's up_cost: type 12 at target 4 gives 1203 and looks up "1204".
            itemId = item.recommendid * 100 + item.recommendlevel - 1;
            unit = RuntimeCenterData.SPELL.GetSFSObject((itemId + 1).ToString());
            gold = unit.GetInt("up_cost");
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
        itemSpells.Sort(RecommendObjectSort.getIns());
        // The sort always runs, but trimming to four happens only after a completed load.
        if (!reloadListCompleted) return;
        if (itemSpells.Count > row)
        {
            itemSpells.RemoveRange(row, itemSpells.Count - row);
        }
    }

    public void reloadUpgradableList()
    {
        reloadListCompleted = false;
        itemSpells.Clear();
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
