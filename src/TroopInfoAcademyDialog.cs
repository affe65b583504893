/*
 * Shows read-only info for one unit or spell chosen by the public unitID field, which must be set
 * before setData. setData reads the record from RuntimeCenterData.UNIT or SPELL and uses the id
 * rounded down to the hundreds to pick which stat rows and TextPic tokens to show. It then
 * resolves the name, race and skill texts and instantiates a model under image_Unit. setData2Text
 * writes each stat and reveals go_bonusNote for a non-zero bonus, and OnEnable hides that note
 * each time the dialog is enabled.
 */
using System;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TroopInfoAcademyDialog : MonoBehaviour
{
	#region Right info

	[Header("Right Info")]
    public TextPic text_Matk;
    public TextPic text_Ratk;
    public TextPic text_Am;
    public Image text_UnitPic;
    public Image text_HealthPic;
    public Text text_UnitTitle;
    public Text text_MatkTitle;
    public Text text_RatkTitle;
    public Text text_HealthTitle;
    public Text text_UnitSize;
    public Text text_MatkSize;
    public Text text_RatkSize;
    public Text text_HealthSize;
    public Text text_AmSize;
    public GameObject go_bonusNote;
    public Text text_AmTitle;

	#endregion

	#region Top and left info

	[Header("Top N Left Info")]
    public Text text_UnitName;
    public Text text_UnitType;
	public Text text_UnitLevel;
    public Transform image_Unit;

    public Button back;
	#endregion

	#region Bottom info

	[Header("Bottom Info")]
	public Text text_SkillName;
	public Text text_SkillDes;
	public Image image_Skill;

	#endregion
	#region data

	/// <summary>
	/// Key into the UNIT or SPELL table, and also the id whose level is shown.
	/// </summary>
	public int unitID;

	#endregion

	void OnEnable()
	{
		go_bonusNote.SetActive(false);
	}

	/// <summary>
	/// blnElite is checked before blnUnit, and both read the unit table the same way. With both
	/// false the id is a spell: its type and skill id are the id itself, and the unit-only rows are
	/// hidden. The model choice at the end reads only blnUnit.
	/// </summary>
	public void setData(bool blnUnit = true, bool blnElite = false)
	{
		this.text_UnitTitle.text = new SizeLanguage().getText();
		this.text_RatkTitle.text = new RangedATKLanguage().getText();
		this.text_HealthTitle.text = new HealthLanguage().getText();
		this.text_MatkTitle.text = new MeleeATKLanguage().getText();

		ISFSObject unit;
		int unitType, skillID, unitIDshow;
		if (blnElite)
		{
			unit = RuntimeCenterData.UNIT.GetSFSObject(unitID.ToString());
			unitType = UnitManager.getType(unitID);
			unitIDshow = unit.GetInt("id");
			// Rounds down to the hundreds, so 3205 gives 3200; every branch and resolver below
			// compares against this value.
			unitIDshow = unitIDshow / 100 * 100;
			skillID = unit.GetInt("skill_id");
		}
		else if (blnUnit)
		{
			unit = RuntimeCenterData.UNIT.GetSFSObject(unitID.ToString());
			unitType = UnitManager.getType(unitID);
			unitIDshow = unit.GetInt("id");
			unitIDshow = unitIDshow / 100 * 100;
			skillID = unit.GetInt("skill_id");
		}
		else
		{
			unit = RuntimeCenterData.SPELL.GetSFSObject(unitID.ToString());
			unitType = unitID;
			skillID = unitID;
			this.hideInfosNotConcernSpell();
			unitIDshow = unit.GetInt("id");
			unitIDshow = unitIDshow / 100 * 100;
		}

		int damage = unit.GetInt("atk");
		int meleeATK = unit.GetInt("melee_atk");
		int rangedATK = unit.GetInt("ranged_atk");
		int hp = unit.GetInt("hp");
		int armor = unit.GetInt("armor");
		int magicDamageBarrier = unit.GetInt("magic_damage_barrier");
		int damageBarrier = unit.GetInt("damage_barrier");
		text_UnitSize.text = unit.GetInt("unit_size").ToString();

		float bonusMeleeATK = 0,
		bonusRangedATK = 0,
		bonusHP = 0,
		bonusArmor = 0,
		bonusMagicArmor = 0,
		bonusDamage = 0,
		bonusDamageBarrier = 0;

		// These are separate ifs rather than an else chain, so each id should appear in at most
		// one list, or a later block overwrites an earlier one. Melee and health are written after
		// all blocks for every record.
		if (unitIDshow == 2200 || unitIDshow == 2300 || unitIDshow == 2400 || unitIDshow == 3400 || unitIDshow == 4400 || unitIDshow == 1400 ||
		    unitIDshow == 102200 || unitIDshow == 102300 || unitIDshow == 102400 || unitIDshow == 103400 || unitIDshow == 104400 || unitIDshow == 101400)
		{
			text_Matk.text = "&mma;";
			text_Ratk.text = "&mra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, magicDamageBarrier, bonusMagicArmor);
		}
		if (unitIDshow == 3200 || unitIDshow == 4200 || unitIDshow == 103200 || unitIDshow == 104200)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, magicDamageBarrier, bonusMagicArmor);
		}
		if (unitIDshow == 1100 || unitIDshow == 1200 || unitIDshow == 1300 || unitIDshow == 2100 || unitIDshow == 3100 || unitIDshow == 3300 ||
		    unitIDshow == 4100 || unitIDshow == 4300 || unitIDshow == 2600 || unitIDshow == 3600 || unitIDshow == 101100 || unitIDshow == 101200 || unitIDshow == 101300 ||
			unitIDshow == 102100 || unitIDshow == 103100 || unitIDshow == 103300 || unitIDshow == 104100 || unitIDshow == 104300 || unitIDshow == 102600 || unitIDshow == 103600)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&p;";
			text_AmTitle.text = new ArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, armor, bonusArmor);
		}
		// Ids 100 to 400 reuse the ranged row for one value read from "atk", with smaller fonts,
		// and clear the armor row; 300 and 400 show it as a percent, so 12 becomes "12%".
		if (unitIDshow == 100)
		{
			
			text_Ratk.text = "&mra;";
			text_Ratk.fontSize = 50;
			text_RatkTitle.text = new DamageLanguage().getText();
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_Am.text = string.Empty;
			text_AmTitle.text = string.Empty;
			text_AmSize.text = string.Empty;

			setData2Text(text_RatkSize, damage, bonusDamage);
		}
		if (unitIDshow == 200)
		{

			text_Ratk.fontSize = 50;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_Ratk.text = "&ra;";
			text_RatkTitle.text = new DamageLanguage().getText();
			text_Am.text = string.Empty;
			text_AmTitle.text = string.Empty;
			text_AmSize.text = string.Empty;

			setData2Text(text_RatkSize, damage, bonusDamage);

		}
		if (unitIDshow == 300)
		{

			text_Ratk.fontSize = 35;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_Ratk.text = "&u;";
			text_RatkTitle.text = new ReduceRateLanguage().getText();
			text_Am.text = string.Empty;
			text_AmTitle.text = string.Empty;
			text_AmSize.text = string.Empty;

			setData2Text(text_RatkSize, damage, bonusDamage,true);

		}
		if (unitIDshow == 400)
		{

			text_Ratk.fontSize = 50;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_Ratk.text = "&h;";
			text_RatkTitle.text = new HealthBonusLanguage().getText();
			text_Am.text = string.Empty;
			text_AmTitle.text = string.Empty;
			text_AmSize.text = string.Empty;

			setData2Text(text_RatkSize, damage, bonusDamage,true);

		}
		if (unitIDshow == 1600 || unitIDshow == 101600)
		{
			
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&db;";
			text_AmTitle.text = new DamageBarrierLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, damageBarrier, bonusDamageBarrier);
		}

		setData2Text(text_MatkSize, meleeATK, bonusMeleeATK);
		setData2Text(text_HealthSize, hp, bonusHP);


		// A null resolver result empties the skill name or description rather than leaving old
		// text; the unit name and race differ, since the name is only written when one is found.
		BaseLanguageAdapter skillTitle = UnitTitleSkillResolver.resolve(unitIDshow);
		if (skillTitle != null)
		{
			text_SkillName.text = skillTitle.getText();
		}
		else
		{
			text_SkillName.text = string.Empty;
		}

		BaseLanguageAdapter skillDes = UnitDesSkillResolver.resolve(unitIDshow);
		if (skillDes != null)
		{
			text_SkillDes.text = skillDes.getText();
		}
		else
		{
			text_SkillDes.text = string.Empty;
		}

		// The sprite is found by name, so skill id 7 looks up "IconSkill7".
		image_Skill.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName(string.Format("IconSkill{0}", skillID));

		BaseLanguageAdapter userName = UnitNameResolver.resolve(unitIDshow);
		if (userName != null)
		{
			text_UnitName.text = userName.getText();
		}

		BaseLanguageAdapter unitRace = UnitRaceResolver.resolve(unitIDshow);
		if (unitRace != null)
		{
			text_UnitType.text = unitRace.getText();
		}
		else
		{
			text_UnitType.text = string.Empty;
		}
		
		text_UnitLevel.text = new LvLanguage().getText() + UnitManager.getLv(unitID);

		if (blnUnit)
		{
			GameObject notiUnit = UnitManager.InstantiateUnit(unitType, "Blue", image_Unit, true);
			notiUnit.transform.localScale = Vector3.one * 1.8f;
		}
		else
		{
			// Integer division by 100 turns the id into the spell type, so 305 gives 3. The
			// description is then moved to x = 0, keeping y and setting z to 0.
			GameObject imgSpell = UnitManager.InstantiateSpell(unitType / 100, image_Unit, true);
			imgSpell.transform.localScale = Vector3.one * 1.8f;
			this.text_SkillDes.transform.localPosition = new Vector3(0, text_SkillDes.transform.localPosition.y);
		}
	}

	/// <summary>
	/// Size 40 with bonus 0 gives "40", or "40%" with isPercent. A non-zero bonus adds "+bonus" in
	/// blue rich text and shows go_bonusNote, which only OnEnable hides again.
	/// </summary>
	void setData2Text(Text component, int size, float bonus, bool isPercent = false)
	{
		if (bonus == 0) {
			component.text = String.Format ("{0}{1}", size.ToString (), isPercent ? "%" : string.Empty);
		} else {
			component.text = String.Format ("{0}  {2} <color=#00D1FFFF>+{1}  {2}</color>", size.ToString (), bonus.ToString (), isPercent ? "%" : string.Empty);
			this.go_bonusNote.SetActive (true);
		}
	}

	/// <summary>
	/// Deactivates the health, melee, unit size and skill name and icon rows together with their
	/// titles and pictures; nothing in this class turns them back on.
	/// </summary>
	private void hideInfosNotConcernSpell()
	{
		this.text_HealthSize.gameObject.SetActive(false);
		this.text_Matk.gameObject.SetActive(false);
		this.text_MatkSize.gameObject.SetActive(false);
		this.text_SkillName.gameObject.SetActive(false);
		this.image_Skill.gameObject.SetActive(false);
		this.text_UnitSize.gameObject.SetActive(false);
		this.text_HealthTitle.gameObject.SetActive(false);
		this.text_UnitTitle.gameObject.SetActive(false);
		this.text_MatkTitle.gameObject.SetActive(false);
		this.text_UnitPic.gameObject.SetActive(false);
		this.text_HealthPic.gameObject.SetActive(false);
	}
}
