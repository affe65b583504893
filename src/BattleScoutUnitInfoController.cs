/*
 * Fills the scout screen's info panel for either a battle unit or a rune: portrait, name, level,
 * stat rows, and skill or rune text. The unit path stores the unit and picks a hero, tower, gate
 * or plain unit header. It then rebuilds the stat rows from base values and rune bonuses, and sets
 * the skill icon and texts. The rune path hides the skill and stat areas and writes a formatted
 * description instead. Both paths activate the panel last, and the singleton reference is set
 * whenever the panel is enabled.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class BattleScoutUnitInfoController : MonoBehaviour
{
	[Header ("Skill image")]
	public Image skillImage;
	[Header ("Skill name text")]
	public Text skillNameText;
	[Header ("Skill desc Text")]
	public Text skillDescText;
	[Header ("Unit name text")]
	public Text unitNameText;
	[Header ("Unit level text")]
	public Text unitLevelText;
	[Header ("Unit image")]
	public Image unitImage;
	[Header ("Stat")]
	public Transform statParent;
	public GameObject itemStat;
	[Header ("Rune Info")]
	public Text runeInfo_text;
	[Header ("Sprite")]
	public Sprite meleeSprite;
	public Sprite rangeSprite;
	public Sprite MMATKSprite;
	public Sprite MRATKSprite;
	public Sprite heathSprite;
	public Sprite protectedSprite;
	public Sprite blockSprite;
	public Sprite shiedSprite;
	public Sprite barrierSprite;
	public Sprite PureSprite;
	[Header ("Child")]
	public Animator _troop;
	public Animator _stat;
	public Animator _skill;
	//ref
	public BattleTurnController battlecontroller;
	private UnitV2 unitScout;
	private Rune rune;
	/// <summary>
	/// Assigned in OnEnable, so getIns returns null until the panel has been enabled once.
	/// </summary>
	private static BattleScoutUnitInfoController instance;



	public IBattleAdapter battleAdapter
	{ 
		get { return battlecontroller.battleDataAdapter; }
	}

	public static BattleScoutUnitInfoController getIns()
	{
		return instance;
	}

	void OnEnable() {
		instance = this;
	}

	public void clickOn()
	{
		SoundEffectController.spawn0(SoundType.Button, false);
	}	

	public void showRuneInfo(Rune rune)
	{
		this.rune = rune;
		skillImage.gameObject.SetActive (false);
		skillDescText.transform.parent.gameObject.SetActive (false);
		statParent.gameObject.SetActive (false);
		runeInfo_text.gameObject.SetActive (true);
		int rune_type = rune.runeUI.runeData.GetInt (GameDefine.Rune.R_TYPE_INT);
		// Master data is keyed by the rune type written as a string.
		ISFSObject runeMasterData = RuntimeCenterData.RUNE_LIST.GetSFSObject (string.Empty + rune_type);
		showRuneInfo (runeMasterData);
		showStatsRune (runeMasterData);
		showEffect ();
		gameObject.SetActive (true);
	}

	private void showRuneInfo(ISFSObject runeMasterData)
	{
		unitImage.sprite = rune.runeUI.Rune.sprite;
		// Split with no arguments breaks on whitespace, so only the first word of the rune name is
		// shown.
		unitNameText.text = runeMasterData.GetUtfString ("rune_name").Split()[0];
		unitLevelText.text = string.Empty;
	}

	private void showStatsRune(ISFSObject runeMasterData)
	{
		// The stored percent is a fraction: 0.257 shows as 25 after flooring, while fury or elite
		// runes pass the raw 0.257 to the template.
		float rune_percent = rune.runeUI.runeData.GetFloat (GameDefine.Rune.R_PERCENT_FLOAT);
		int rune_percent_display = Mathf.FloorToInt (rune_percent * 100);
		int rune_type = rune.runeUI.runeData.GetInt (GameDefine.Rune.R_TYPE_INT);
		BaseLanguageAdapter adapter = RuneDesResolver.resolve (rune_type);
		if (runeMasterData.ContainsKey ("fury") || runeMasterData.ContainsKey ("elite")) {
			runeInfo_text.text = string.Format(adapter.getText(), rune_percent);
		} else {
			runeInfo_text.text = string.Format(adapter.getText(), rune_percent_display);
		}
		BaseLanguageAdapter resource_adapter = RuneInfoResolver.resolve (rune_type);
		if (resource_adapter != null) {
			// The extra resource text follows a blank line and is added only when a resolver
			// exists for the type.
			runeInfo_text.text += "\n\n" + resource_adapter.getText ();
		}
	}

	/// <summary>
	/// Shows the unit info.
	/// </summary>
	/// <param name="unitScout">Unit.</param>
	public void showUnitInfo(UnitV2 unitScout)
	{		
		this.unitScout = unitScout;
		statParent.gameObject.SetActive (true);
		runeInfo_text.gameObject.SetActive (false);
		// showInfo runs while the panel may still be inactive, so the show animations play only
		// when it was already open.
		showInfo ();
		showStats();
		showDataSkill ();
		showEffect ();
		gameObject.SetActive (true);
	}

	/// hero
	/// unit --> building --> tower
	///    \ --> building --> gate 
	private void showInfo()
	{
		// The hero check comes first, then tower, then gate; everything else gets the plain unit
		// header.
		if (unitScout.isHero ()) {
			showHeroInfo ();
		} else if (unitScout.isTower ()) {
			showTowerInfo ();
		} else if (unitScout.isGate ()) {
			showGateInfo ();
		} else {
			showUnitInfo ();
		}
		if (gameObject.activeSelf) {
			_stat.Play ("show");
			_troop.Play ("show");
			_skill.Play ("show");
		}
	}

	private void showStats()
	{
		// Old rows are removed first; otherwise each call would append a further set.
		clearStats ();
		// base stats
		float DamageMeleeAdand =  unitScout.getMeleeDamage();
		float DamageRangedAdation  = unitScout.getRangedDamage();
		float HpAdation = unitScout.getHP();
		float ArmorAdation = unitScout.getArmor();
		float BlockAdation = unitScout.getDamBlock();
		float DamageMagicalAdation =unitScout.getMagicalDamBarrier();
		float DamageBarrierAdation = unitScout.getCurrentDamageBarrier();
		// rune stats
		float DamageMandatoryAdation = unitScout.runeMeleeBonus;
		float DamageRangedAdavantage = unitScout.runeRangedBonus;
		float HpAddtion = unitScout.runeHpBonus;
		float ArmorAddition = unitScout.runeArmorBonus;
		float BlockAddition = unitScout.runeDamBlBonus;
		float DamageMagicalance = unitScout.runeDamMaBonus;
		float DamageBarrierAddation = unitScout.runeDamBaBonus;
		// Physic units get melee and ranged rows. Other units get the two magical rows, except the
		// type equal to PURE_ID, which gets a single row built from the ranged values.
		if (unitScout.unitType.Equals (UnityType.Physic)) {
			bornStatItem (meleeSprite, DamageMandatoryAdation, DamageMeleeAdand);
			bornStatItem (rangeSprite, DamageRangedAdavantage, DamageRangedAdation);
		} else {
			int unitTypeId = UnitManager.getType (unitScout.unitId);
			int PURE_ID = 64;
			if (unitTypeId == PURE_ID)
				bornStatItem (PureSprite, DamageRangedAdavantage, DamageRangedAdation);
			else {
				bornStatItem (MMATKSprite, DamageMandatoryAdation, DamageMeleeAdand);
				bornStatItem (MRATKSprite, DamageRangedAdavantage, DamageRangedAdation);
			}
		}
		// These five rows appear for every unit type, though bornStatItem drops any whose value is
		// not above zero.
		bornStatItem (heathSprite, HpAddtion, HpAdation);
		bornStatItem (protectedSprite, ArmorAddition, ArmorAdation);
		bornStatItem (blockSprite, BlockAddition, BlockAdation);
		bornStatItem (shiedSprite, DamageMagicalance, DamageMagicalAdation);
		bornStatItem (barrierSprite, DamageBarrierAddation, DamageBarrierAdation);
	}

	private void showDataSkill()
	{	
		skillImage.gameObject.SetActive (true);
		skillDescText.transform.parent.gameObject.SetActive (false);
		int skillID = 0;
		int UnitId = unitScout.unitId;
		if (!unitScout.isHero()) {
			// Non-hero units look up their skill by unit id, while heroes use their unit id as the
			// skill id directly.
			skillID = UnitManager.getSkillID(UnitId);
			skillImage.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName (string.Format ("IconSkill{0}", skillID));
			BaseLanguageAdapter unitTitleSkillAdapter = UnitTitleSkillResolver.resolve (skillID);
			// When a resolver returns null, the previous name or description text stays on the
			// panel.
			if (unitTitleSkillAdapter != null) {
				skillNameText.text = unitTitleSkillAdapter.getText();
			}
			BaseLanguageAdapter unitDesSkillAdapter = UnitDesSkillResolver.resolve (skillID);
			if (unitDesSkillAdapter != null) {
				skillDescText.text = unitDesSkillAdapter.getText();
			}
		} else {
			skillID = UnitId;
			skillImage.sprite = AtlasController.instance.iconSkillAtlas.getSpriteByName (string.Format ("IconSkill{0}", skillID));
			BaseLanguageAdapter heroTitleSkillAdapter = HeroTitleSkillResolver.resolve (skillID);
			if (heroTitleSkillAdapter != null) {
				skillNameText.text = heroTitleSkillAdapter.getText();
			}
			BaseLanguageAdapter heroDesSkillAdapter = HeroDesSkillResolver.resolve (skillID);
			if (heroDesSkillAdapter != null) {
				skillDescText.text = heroDesSkillAdapter.getText();
			}
		}
	}

	private void showEffect()
	{
		for (int i = 0; i < transform.childCount;i++) {
		}
	}

	private void showHeroInfo()
	{
		unitImage.sprite = HQUnlockAtlas.getHeadSprite (unitScout.unitId);
		BaseLanguageAdapter heroNameAdapter = HeroNameResolver.resolve (unitScout.unitId);
		if (heroNameAdapter != null) {
			unitNameText.text = heroNameAdapter.getText ();
		}
		// Heroes show a generic hero label in place of a level number.
		unitLevelText.text = new HeroLanguage ().getText ();
	}

	private void showUnitInfo()
	{
		int headId = UnitManager.getUnitHeadSpriteID (unitScout.unitId);
		unitImage.sprite = HQUnlockAtlas.getHeadSprite (headId);
		int unitNameId = UnitManager.getNameID (unitScout.unitId);
		BaseLanguageAdapter unitNameAdapter = UnitNameResolver.resolve (unitNameId);
		if (unitNameAdapter != null) {
			unitNameText.text = unitNameAdapter.getText ();
		}
		// The level is written only when unitInfo holds a non-null lv.
		if (!unitScout.unitInfo.IsNull ("lv")) {
			unitLevelText.text = new LvLanguage ().getText () + unitScout.unitInfo.GetInt ("lv");
		}
	}

	private void showTowerInfo()
	{
		// The sprite index is the last decimal digit of the type id, so 23 gives 3.
		unitImage.sprite = HQUnlockAtlas.getTowerSprite(unitScout.unitTypeId % 10);
		showInfoBuilding();
	}

	private void showGateInfo()
	{
		unitImage.sprite = HQUnlockAtlas.getGateSprite(unitScout.unitTypeId % 10);
		showInfoBuilding();

	}

	private void showInfoBuilding()
	{
		unitNameText.text = BuildingManager.getBuildingName (unitScout.unitTypeId, 0);
		if (!unitScout.unitInfo.IsNull ("lv")) {
			unitLevelText.text = new LvLanguage ().getText () + unitScout.unitInfo.GetInt ("lv");
		}
	}

	private void bornStatItem(Sprite icon,float bonus,float value)
	{
		// Zero or negative values produce no row at all.
		if (value <= 0) {
			return;
		}
		string value_formated;
		// With a rune bonus the value is rounded to one decimal (12.345 gives 12.3); without one
		// it is shown unrounded in white.
		if (bonus > 0) {
			value_formated = trimFloat (value).ToString();
		} else {
			value_formated = "<color=White>" + value + "</color>";
		}
		GameObject go = GameObject.Instantiate (itemStat);
		new SetParentJob (go.transform, statParent, false, false).exe ();
		// Relies on the row template having the icon as its first child and the text as its
		// second.
		go.transform.GetChild (0).GetComponent<Image> ().sprite = icon;
		go.transform.GetChild (1).GetComponent<Text> ().text = value_formated;
	}

	private void clearStats()
	{
		for (int i = 0; i < statParent.childCount; i++) {
			// Rows whose names contain "rune" are kept. Destroy takes effect only after the
			// current frame's update, so child indices stay valid during this loop.
			if (!statParent.GetChild (i).name.Contains ("rune")) {
				Destroy (statParent.GetChild (i).gameObject);	
			}
		}
	}

	//Khi hien thi so lieu len giao dien, string.Format like C++
	private float trimFloat (float f)
	{
		// Math.Round rounds midpoints to the even digit, so 2.25 becomes 2.2.
		return (float)System.Math.Round (f, 1);
	}
}
