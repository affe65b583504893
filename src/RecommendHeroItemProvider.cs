/*
 * Recommends hero item upgrades from the player's hero item data, using the same lazy singleton
 * and load, price, sort-and-trim cycle as the other recommendation providers. Loading is skipped
 * while the forge is upgrading, missing or at level zero or below, which leaves the list empty.
 * Pricing reads each item's next-level entry from the item table to build a material and power
 * stone string and an affordability flag, and the list is cut to four entries.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;

public class RecommendHeroItemProvider
{
    public static RecommendHeroItemProvider _ins;
    private bool reloadListCompleted;

    public static RecommendHeroItemProvider ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new RecommendHeroItemProvider();
                _ins.init();
            }
            return _ins;
        }
    }

    public List<RecommendObject> itemHeroItems { get; private set; }

    private void init()
    {
        itemHeroItems = new List<RecommendObject>();
        reloadListCompleted = false;
        loadUpgradableList();
        setData();
        sortNFilter(4);
    }

    private void loadUpgradableList()
    {
        // An early return leaves reloadListCompleted false, so setData and the trim do nothing on
        // the empty list.
        if (checkForgeCondition())
        {
            return;
        }
        int hierachy = HomeSceneController.instance.forge.level;
        ISFSObject heroes = RuntimeCenterData.myheroesData;
        int itemLevel = 0;
        int id = 0;
        int rare = 0;
        RecommendObject rec;
        ISFSObject ITEM = RuntimeCenterData.ITEM;
        int base10ID;
        // Each key of the hero data maps to an int array of item ids; every item is checked
        // against the forge queue and against its next item's rare, which must not exceed the
        // forge level. For example, with the forge at level 2, an item whose next form has rare 3
        // is left out.
        foreach (string heroName in heroes.GetKeys())
        {
            int[] items = heroes.GetIntArray(heroName);
            for (int i = 0; i < items.Length; i++)
            {
                id = items[i];
                itemLevel = HeroManager.getItemLevel(id.ToString());
                rare = HeroManager.getItemRare(id.ToString());
                base10ID = HeroManager.getHeroID(id.ToString());
                if (checkCondition(id))
                {
                    continue;
                }
                ISFSObject nextItem = HeroManager.getNextItem(id, itemLevel);
                string itemKey = nextItem.GetKeys()[0];
                if (HeroManager.getItemRare(itemKey) <= hierachy)
                {
                    // Unlike the other providers, the entry keeps the item's current level rather
                    // than the next one; RecommendItem adds one when displaying it.
                    rec = new RecommendObject(RecommendType.heroitem, id, itemLevel);
                    itemHeroItems.Add(rec);
                }
            }
        }
        reloadListCompleted = true;
    }

    private bool checkForgeCondition()
    {
        if (QueueManager.isForgeUpgrading()
            || HomeSceneController.instance == null || HomeSceneController.instance.forge.level <= 0)
        {
            return true;
        }
        return false;
    }

    private bool checkCondition(int itemId)
    {
        // Excludes the item when the queued item id equals this id plus one.
        if (QueueManager.itemId == itemId + 1)
        {
            return true;
        }
        return false;
    }

    private void setData()
    {
        ISFSObject ITEM = RuntimeCenterData.ITEM;
        for (int i = 0; i < itemHeroItems.Count; i++)
        {
            if (!reloadListCompleted)
            {
                break;
            }
            RecommendObject item = itemHeroItems[i];
            bool enough = false;
            int itemId = item.recommendid;
            ISFSObject nextLevel = HeroManager.getNextItem(itemId, item.recommendlevel);
            string itemKey = nextLevel.GetKeys()[0];
            ISFSObject upNeeded = ITEM.GetSFSObject(itemKey);
            ISFSObject materialNeed = upNeeded.GetSFSObject("material");
            enough = HeroManager.isItemUpgradable(materialNeed);
            int powerStoneNeed = upNeeded.GetInt("upStone");
            string materialCondition = getMaterialCondition(materialNeed);
            // The resource string lists materials first and the power stone cost last, and the
            // stone cost turns red when either the materials or the stones fall short.
            if (enough && SmartFoxConnection.isEnoughPowerStone(powerStoneNeed))
            {
                materialCondition += string.Format("&ps; {0}", powerStoneNeed);
                item.setEnoughCondition(1);
            }
            else
            {
                materialCondition += string.Format("&ps; <color=red>{0}</color>", powerStoneNeed);
                item.setEnoughCondition(0);
            }

            item.setResource(materialCondition);
        }
    }

    private string getMaterialCondition(ISFSObject materialNeed)
    {
        // Builds one entry per required material as its &m token followed by the needed amount,
        // red when the player holds fewer; each entry is followed by two spaces. Needing 5 of
        // material 7 while holding 3 gives "&m7; <color=red>5</color>  ".
        ISFSObject materials = UserController.getUserMaterials(SmartFoxConnection.getMe());
        string materialString = string.Empty;
        string materialCondition = string.Empty;
        foreach (string materialID in materialNeed.GetKeys())
        {
            materialCondition = "&m" + materialID + "; ";
            int amountNeed = materialNeed.GetInt(materialID);
            int amountHave = materials.GetInt(materialID);
            if (amountNeed > amountHave)
            {
                materialCondition += string.Format("<color=red>{0}</color>", amountNeed);
            }
            else
            {
                materialCondition += amountNeed;
            }
            materialString += materialCondition + "  ";
        }
        return materialString;
    }

    private void sortNFilter(int row)
    {
        itemHeroItems.Sort(RecommendObjectSort.getIns());
        if (!reloadListCompleted) return;
        if (itemHeroItems.Count > row)
        {
            itemHeroItems.RemoveRange(row, itemHeroItems.Count - row);
        }
    }

    public void reloadUpgradableList()
    {
        reloadListCompleted = false;
        itemHeroItems.Clear();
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
