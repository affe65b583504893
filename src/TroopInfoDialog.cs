/*
 * Fills a troop info panel for one unit ID. setData finds the name, race, skill text and icon from
 * the unit type times 100, shows the model at 1.5 times scale, builds one stat row per non-zero
 * stat, and lists the rune choices. setStatUnit adds a bonus to each base stat from every
 * unexpired rune of the chosen class that applies to this unit's type. The rune list comes from
 * troopItem, so troopItem must be set before setData. go_bonusNote is hidden on enable and shown
 * again by the first row that carries a bonus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Raltero.LanguageManager;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TroopInfoDialog : MonoBehaviour
{
    public GameObject   go_bonusNote;

    [Header("Top N Left Info")]
    public Text         text_UnitName;
    public Text         text_UnitType;
    public Text         text_UnitLevel;

    public Transform    image_Unit;
    public Button       back;

    [Header("Bottom Info")]
    public Text         text_SkillName;
    public Text         text_SkillDes;
    public Image        image_Skill;
    public TroopItem troopItem;

    [Header("Content & Item stat")]
    public Transform    parent;
    public GameObject   item;
    public Transform    runeContent;
    private int         _id;
    private ISFSObject  unitJson;

    /// <summary>
    /// Icons for the stat rows, looked up by sprite name in getSpr.
    /// </summary>
    public List<Sprite> sprites;
    /// <summary>
    /// Selects the attack or defence rune collection in setStatUnit; setData overwrites it.
    /// </summary>
    private RuneClass _runeClass = RuneClass.Attack;
    
    void OnEnable()
    {
        // Hidden each time the panel is enabled so a bonus note never carries over; rows with a
        // bonus turn it back on.
        go_bonusNote.SetActive(false);
    }
    
    public void setData(int unitID, RuneClass runeclass)
    {
        go_bonusNote.GetComponent<Text>().text = new BonusFromRuneLanguage().getText();
        _id = unitID;
        _runeClass = runeclass;

        ISFSObject unitObj = RuntimeCenterData.UNIT.GetSFSObject(string.Empty + unitID);
        unitJson = unitObj;

        int type = UnitManager.getType(unitID);
        // Language lookups use the type times 100, so every level of a type gets the same texts: a
        // type of 12 gives 1200. The skill icon instead uses skill_id from this level's own
        // record.
        int resolveID = type * 100;
        int skillID = unitObj.GetInt("skill_id");

        BaseLanguageAdapter adapter = UnitTitleSkillResolver.resolve(resolveID);
        if (adapter!=null)
        {
            text_SkillName.text = adapter.getText();
        }

        BaseLanguageAdapter skillDescription = UnitDesSkillResolver.resolve(resolveID);
        if (skillDescription!=null)
        {
            text_SkillDes.text = skillDescription.getText();
        }
        image_Skill.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(String.Format("IconSkill{0}",skillID));

        BaseLanguageAdapter unitName = UnitNameResolver.resolve(resolveID);
        if (unitName!=null)
        {
            text_UnitName.text = unitName.getText();
        }
        
        BaseLanguageAdapter unitRace = UnitRaceResolver.resolve(resolveID);
        if (unitRace!=null)
        {
            text_UnitType.text = unitRace.getText();
        }
        

        text_UnitLevel.text = new LvLanguage().getText() + UnitManager.getLv(unitID);

        // The model is built from the type, not from the level-specific ID.
        GameObject unit = UnitManager.InstantiateUnit(type, "Blue", image_Unit.transform,true);
        unit.transform.localScale = Vector3.one * 1.5f;

        setStatUnit();
        // The runes shown and their selection come from troopItem.listRuneId, which TroopItem
        // fills beforehand and later compares in order to send changes.
        RuneManager.showRuneChoices(runeContent, troopItem.prefab_Rune, troopItem.listRuneId, runeclass);
    }

    private void setData2Text(Text component, int size, float bonus, bool isPercent = false)
    {
        if (bonus == 0)
            component.text = String.Format("{0}{1}", size.ToString(), isPercent ? "%" : string.Empty);
        else
        {
            component.text = String.Format("{0}  {2} <color=#29FF00FF>+{1} + {2}</color>", size, bonus, isPercent ? "%" : string.Empty);
            go_bonusNote.SetActive(true);
        }
    }

    private void setStatUnit()
    {
        //ATK
        int matk = unitJson.GetInt("melee_atk");
        int ratk = unitJson.GetInt("ranged_atk");
        //HP
        int hp = unitJson.GetInt("hp");
        int armor = unitJson.GetInt("armor");
        //damage barrier
        int damageBarrier = 0;
        //damage block
        int dblock = 0;
        //S_MAGIC
        int magicDamageBarrier = 0;
        // These three stats are optional in the unit record and count as 0 when absent; bornStat
        // then skips their row unless a positive bonus is added.
        if (unitJson.ContainsKey("damage_barrier"))
            damageBarrier = unitJson.GetInt("damage_barrier");
        if (unitJson.ContainsKey("damage_block"))
            dblock = unitJson.GetInt("damage_block");
        if (unitJson.ContainsKey("magic_damage_barrier"))
            magicDamageBarrier = unitJson.GetInt("magic_damage_barrier");

        float matk_stat_bonus = 0;
        float ratk_stat_bonus = 0;
        float hp_stat_bonus = 0;
        float armor_stat_bonus = 0;
        float magic_armor_stat_bonus = 0;
        float dblock_stat_bonus = 0;
        float dbarrier_stat_bonus = 0;
        
        // runeConst is reused in three roles: first the owned rune entry, then the rune type's
        // template, then the percent stats derived from the owned entry.
        var runeSFS = _runeClass == RuneClass.Attack ? RuntimeCenterData.myATKRunes : RuntimeCenterData.myDefenseRunes;
        //get all active rune
        var keys = runeSFS.GetKeys();
        ISFSObject runeConst = null;
        for (int i = 0; i < keys.Length; i++)
        {
            runeConst = runeSFS.GetSFSObject(keys[i]);
            var time = runeConst.GetLong(GameDefine.Rune.R_EXPIRE_TIME_LONG);
            // Only runes whose expire time is still after the server clock count; expired ones are
            // skipped without notice.
            if (time > SmartFoxConnection.serverTime)
            {
                int runeType = runeConst.GetInt(GameDefine.Rune.R_TYPE_INT);
                //runeAsset
                runeConst = RuntimeCenterData.RUNE_LIST.GetSFSObject(runeType.ToString());
                // The rune applies only if its template's unit_type array holds this unit's type.
                if (runeConst.GetIntArray("unit_type").Contains(UnitManager.getType(_id)))
                {
                    runeConst = RuneManager.getPercentStatsFromRunes(runeSFS.GetSFSObject(keys[i]));
                    // Armor, attack and HP multiply the percent by the base stat: hp 200 with
                    // hp_percent 0.1 adds 20.
                    armor_stat_bonus+=  armor * runeConst.GetFloat("armor_percent");
                    matk_stat_bonus +=  matk * runeConst.GetFloat("melee_atk_percent");
                    ratk_stat_bonus +=  ratk * runeConst.GetFloat("ranged_atk_percent");
                    magic_armor_stat_bonus += magicDamageBarrier*runeConst.GetFloat("magic_damage_resistance_percent");
                    hp_stat_bonus +=  hp * runeConst.GetFloat("hp_percent");
                    dbarrier_stat_bonus += runeConst.GetFloat("magical_damage_barrier_percent");
                    dblock_stat_bonus += (int) (dblock * runeConst.GetFloat("magical_damage_barrier_percent"));
                }
            }
        }
        
        // Unit size gets no rune bonus, so its row appears only when unit_size is positive.
        bornStat(new SizeLanguage().getText(), unitJson.GetInt("unit_size"), 0, getSpr("Icon-Troop"));
        // A record type of 1 switches the attack rows to the MMATK and MRATK icons; every other
        // type uses the plain attack icons.
        if (unitJson.GetInt("type") == 1)
        {
            bornStat(new MeleeATKLanguage().getText(), matk, matk_stat_bonus, getSpr("Icon-MMATK"));
            bornStat(new RangedATKLanguage().getText(), ratk, ratk_stat_bonus,getSpr("Icon-MRATK"));
        }
        else
        {
            bornStat(new MeleeATKLanguage().getText(), matk, matk_stat_bonus, getSpr("Icon-Attack"));
            bornStat(new RangedATKLanguage().getText(), ratk, ratk_stat_bonus, getSpr("Icon-Ranged-Attack"));
        }
        bornStat(new HealthLanguage().getText(), hp, hp_stat_bonus, getSpr("Icon-Health"));
        bornStat(new ArmorLanguage().getText(), armor, armor_stat_bonus,getSpr("Icon-Protected"));
        // This row's title is a fixed English string rather than a language lookup.
        bornStat("Damage Block", dblock, dblock_stat_bonus, getSpr("Icon-Damage-Block"));
        bornStat(new MagicArmorLanguage().getText(), magicDamageBarrier, magic_armor_stat_bonus,getSpr("icon-MShield"));
        bornStat(new DamageBarrierLanguage().getText(), damageBarrier, dbarrier_stat_bonus,getSpr("Icon-Damage-Barier"));
    }

    /// <summary>
    /// Linear search by exact sprite name. It returns null when nothing matches, which leaves the
    /// row's image with no sprite.
    /// </summary>
    public Sprite getSpr(string name)
    {
        for (int i = 0; i < sprites.Count; i++)
        {
            if (name.Equals(sprites[i].name))
                return sprites[i];
        }
        return null;
    }

    /// <summary>
    /// Rows are created only for a positive value or bonus. Child 0 must be the title Text, child 1
    /// the icon Image and child 2 the value Text. A base of 200 with a bonus of 20 shows
    /// "&lt;color=white&gt;200&lt;/color&gt; + 20", and a fractional bonus prints its decimals,
    /// such as + 20.5.
    /// </summary>
    void bornStat(string title, int value, float bonus, Sprite icon)
    {
        if (value > 0 || bonus>0)
        {
            GameObject go = Instantiate(item);
            new SetParentJob(go.transform, parent,false,false).exe();
            go.transform.GetChild(0).GetComponent<Text>().text = title;
            go.transform.GetChild(1).GetComponent<Image>().sprite = icon;
            if (bonus > 0)
            {
                go.transform.GetChild(2).GetComponent<Text>().text = String.Format("<color=white>{0}</color> + {1}", value,
                    bonus);
                go_bonusNote.SetActive(true);
            }
            else
            {
                go.transform.GetChild(2).GetComponent<Text>().text = String.Format("<color=white>{0}</color>", value);
            }
        }
    }

    void bornTrainingTime(string title, float value, Sprite icon)
    {
        GameObject go = Instantiate(item);
        new SetParentJob(go.transform, parent,false,false).exe();
        go.transform.GetChild(0).GetComponent<Text>().text = title;
        go.transform.GetChild(1).GetComponent<Image>().sprite = icon;
        go.transform.GetChild(2).GetComponent<Text>().text = String.Format("<color=white>{0}</color>", GameUtils.formatDateTime(value, false));
    }
}
