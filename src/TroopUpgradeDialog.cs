/*
 * Fills a Unity upgrade dialog for one unit or spell and handles its two buttons. setData must run
 * first. It reads the current record and the id + 1 record from RuntimeCenterData and chooses
 * icons and stat rows by the id's family. It then shows each stat with its gain, works out gold
 * and diamond costs, records any shortfall and spawns the portrait. clickOn later uses those
 * stored flags and costs, together with the building's state, to open a follow-up dialog or send
 * the upgrade through HomeSceneController, and then destroys dialog_parent.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class TroopUpgradeDialog : MonoBehaviour
{
	/// <summary>
	/// Root of the whole dialog; both button paths destroy it, so one dialog serves one action.
	/// </summary>
	[HideInInspector]
	public GameObject dialog_parent;

	//right column
	[Header("Right Info")]
	public TextPic text_Matk;
	public TextPic text_Ratk;
	public TextPic text_Am;

	public GameObject img_Health;

	public Text text_MatkSize;
	public Text text_RatkSize;
	public Text text_HealthSize;
	public Text text_AmSize;
	public Text text_XPSize;

	//language region
	[Header("Language")]
	public Text text_Title;
	public Text text_Instant;
	public Text text_Upgrade;
	public Text text_RatkTitle;
	public Text text_MatkTitle;
	public Text text_HealthTitle;
	public Text text_AmTitle;
	public Text text_XPName;
	public Text text_UnitName;
	public Text text_UnitNextLevel;
	public Text text_UnitLevel;

	//Top & Left
	[Header("Top N Left Info")]
	public GameObject image_Unit;

	//Upgrade Panel
	[Header("Upgrade Panel")]
	public GameObject go_InstantCost;
	public GameObject go_InstantButton;
	public GameObject go_GoldCost;
	public GameObject go_UpgradeButton;
	public GameObject go_UpgradeTime;

	/// <summary>
	/// Built in setData from the family id and read by spawnUnitImage.
	/// </summary>
	private string spritePath = string.Empty;

	[HideInInspector]
	public HomeSceneController homeController
	{
		get { return HomeSceneController.instance; }
	}

	//data
	public BuildingV2 building;

	/// <summary>
	/// Set only in setData and only ever to true. setUpgradeInfo colours the costs from these
	/// flags, and the click handlers branch on them.
	/// </summary>
	private bool notEnoughDiamond;
	private bool notEnoughGold;
	/// <summary>
	/// Only setUpgradeInfo writes this field, and only with a positive value, because setData keeps
	/// its own local missGold.
	/// </summary>
	public int missGold;
	/// <summary>
	/// True for units and false for spells. It selects the UNIT or SPELL table in setData and the
	/// dialog type in the click handlers.
	/// </summary>
	private bool blnUnit;
	private int spellType;
	private int unitType;

	private ISFSObject data;
	private int instantCost;

	/// <summary>
	/// Expects o to carry an int "id", and expects both that id and id + 1 to exist in the chosen
	/// table. The label texts are refreshed every time this runs.
	/// </summary>
	public void setData(ISFSObject o, bool blnUnit = true)
	{
		text_RatkTitle.text = new RangedATKLanguage().getText();
		text_HealthTitle.text = new HealthLanguage().getText();
		text_MatkTitle.text = new MeleeATKLanguage().getText();
		text_XPName.text = new NoteInfoEXP().getText();
		text_Title.text = new TitleAcademyTroopUpgrade().getText();
		text_Instant.text = new TextInstant().getText();
		text_Upgrade.text = new TextUpgrade().getText();

		this.data = o;
		this.blnUnit = blnUnit;

		ISFSObject currentUnit, nextUnit;
		int unitId = o.GetInt("id");
		int currentLv = UnitManager.getLv(unitId);
		unitType = UnitManager.getType(unitId);
		if (blnUnit)
		{
			currentUnit = RuntimeCenterData.UNIT.GetSFSObject(unitId.ToString());
			nextUnit = RuntimeCenterData.UNIT.GetSFSObject((unitId + 1).ToString());
			// Integer division drops the last two digits, so 1203 becomes 1200 and 101603 becomes
			// 101600. From here on unitId is the family id, which drives the sprite path, the
			// branches below and the name lookup. Level and type were read from the full id before
			// this point.
			unitId = unitId / 100 * 100;
			spritePath = "Prefabs/Creep/" + unitId + "/UI_Blue" + unitId;
		}
		else
		{
			spellType = UnitManager.getType(unitId);
			currentUnit = RuntimeCenterData.SPELL.GetSFSObject(unitId.ToString());
			nextUnit = RuntimeCenterData.SPELL.GetSFSObject((unitId + 1).ToString());
			unitId = unitId / 100 * 100;
			spritePath = "Prefabs/Creep/" + unitId + "/UI_" + unitId;
			// Removes the melee and health rows, which spells don't use.
			hideInfosNotConcernSpell();
		}

		int atk = currentUnit.GetInt("atk");
		int atk_extend = nextUnit.GetInt("atk") - atk;

		int mDamageBarrier = currentUnit.GetInt("magic_damage_barrier");
		int meleeATK = currentUnit.GetInt("melee_atk");
		int rangedATK = currentUnit.GetInt("ranged_atk");
		int health = currentUnit.GetInt("hp");
		int armor = currentUnit.GetInt("armor");
		int damageBarrier = currentUnit.GetInt("damage_barrier");
		int dbExtend = nextUnit.GetInt("damage_barrier") - damageBarrier;

		int mDamageExtend = nextUnit.GetInt("magic_damage_barrier") - mDamageBarrier;
		int meleeATKExtend = nextUnit.GetInt("melee_atk") - meleeATK;
		int rangedATKExtend = nextUnit.GetInt("ranged_atk") - rangedATK;
		int healthExtend = nextUnit.GetInt("hp") - health;
		int armorExtend = nextUnit.GetInt("armor") - armor;

		//mage and other
		if (unitId == 2200 || unitId == 2300 || unitId == 2400 || unitId == 3400 ||
			unitId == 4400 || unitId == 1400 || unitId == 102200 || unitId == 102300 ||
			unitId == 102400 || unitId == 103400 || unitId == 104400 || unitId == 101400)
		{
			// The four family checks are separate ifs, but their id lists don't overlap, so at
			// most one layout applies. A family in none of them keeps the prefab's icons and
			// values for the ranged and third rows.
			text_Matk.text = "&mma;";
			text_Ratk.text = "&mra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, rangedATKExtend);
			setData2Text(text_AmSize, mDamageBarrier, mDamageExtend);
		}

		//healer
		if (unitId == 1600 || unitId == 101600)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&db;";
			text_AmTitle.text = new DamageBarrierLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, rangedATKExtend);
			setData2Text(text_AmSize, damageBarrier, dbExtend);
		}

		//healer 2
		if (unitId == 3200 || unitId == 4200 || unitId == 103200 || unitId == 104200)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, rangedATKExtend);
			setData2Text(text_AmSize, mDamageBarrier, mDamageExtend);
		}

		//warrior
		if (unitId == 1100 || unitId == 1200 || unitId == 1300 || unitId == 2100 ||
			unitId == 3100 || unitId == 3300 || unitId == 4100 || unitId == 4300 ||
			unitId == 3600 || unitId == 2600 || unitId == 101100 || unitId == 101200 ||
			unitId == 101300 || unitId == 102100 || unitId == 103100 || unitId == 103300 ||
			unitId == 104100 || unitId == 104300 || unitId == 103600 || unitId == 102600)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&p;";
			text_AmTitle.text = new ArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, rangedATKExtend);
			setData2Text(text_AmSize, armor, armorExtend);
		}

		// Spell families 100 to 400 drop the armor row, enlarge their fonts and show the generic
		// atk value in the ranged slot.
		if (unitId == 100)
		{
			text_Ratk.text = "&mra;";
			text_Ratk.fontSize = 50;
			text_RatkTitle.text = new DamageLanguage().getText();
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_XPSize.fontSize = 20;
			text_XPName.fontSize = 20;
			Destroy(text_Am.transform.parent.gameObject);
			setData2Text(text_RatkSize, atk, atk_extend);		
		}

		if (unitId == 200)
		{
			text_Ratk.fontSize = 50;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_XPSize.fontSize = 20;
			text_XPName.fontSize = 20;
			text_Ratk.text = "&ra;";
			text_RatkTitle.text = new DamageLanguage().getText();
			Destroy(text_Am.transform.parent.gameObject);
			setData2Text(text_RatkSize, atk, atk_extend);
		}

		if (unitId == 300)
		{
			text_Ratk.fontSize = 40;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_XPName.fontSize = 20;
			text_XPSize.fontSize = 20;
			text_Ratk.text = "&u;";
			text_RatkTitle.text = new ReduceRateLanguage().getText();
			Destroy(text_Am.transform.parent.gameObject);
			// For this family the value is a percentage: an atk of 10 that rises to 15 shows as
			// "10%" with a green "+5%".
			setData2Text(text_RatkSize, atk, atk_extend, true);		
		}

		if (unitId == 400)
		{
			text_Ratk.fontSize = 50;
			text_RatkTitle.fontSize = 20;
			text_RatkSize.fontSize = 20;
			text_XPName.fontSize = 20;
			text_XPSize.fontSize = 20;
			text_Ratk.text = "&h;";
			text_RatkTitle.text = new HealthBonusLanguage().getText();
			Destroy(text_Am.transform.parent.gameObject);
			setData2Text(text_RatkSize, atk, atk_extend, true);
		}


		//common
		setData2Text(text_MatkSize, meleeATK, meleeATKExtend);
		// These run for every id. Unity's Destroy only takes effect at the end of the frame, so
		// rows removed above for spells can still be written during this call.
		setData2Text(text_HealthSize, health, healthExtend);

		//language
		BaseLanguageAdapter unitName = UnitNameResolver.resolve(unitId);
		// Looked up by family id. If there is no match, the prefab's name text stays.
		if (unitName != null)
		{
			text_UnitName.text = unitName.getText();
		}
		text_UnitLevel.text = new LvLanguage().getText() + currentLv;
		text_UnitNextLevel.text = new LvLanguage().getText() + (currentLv + 1);

		//exp
		text_XPSize.text = "+ " + nextUnit.GetInt("xp");

		//stats
		int goldCost = nextUnit.GetInt("up_cost");
		// Treated as milliseconds: the value is converted to diamonds as it is and divided by 1000
		// for display, so 90500 is passed as 90.
		long timeStr = nextUnit.GetInt("up_time");

		int instantCostByGold = GameUtils.exchangeRes2Diamond(ResourceType.gold, goldCost);
		int remainTimeUpgrade = GameUtils.exchangeMiliSecond2Diamond(timeStr);

		// The price is 90% of the gold and time conversions together, rounded up: 40 + 25 = 65,
		// and 65 × 0.9 = 58.5, which rounds up to 59.
		instantCost = Mathf.CeilToInt((instantCostByGold + remainTimeUpgrade) * 0.9f);

		int userGold = UserController.getUserGold(SmartFoxConnection.getConnection().MySelf);
		// This is a local variable. It is negative when the player already has enough gold: a cost
		// of 500 with 800 held gives -300, which setUpgradeInfo ignores.
		int missGold = goldCost - userGold;

		if (!SmartFoxConnection.isEnoughGold(goldCost)) {
			notEnoughGold = true;
		}
		if (!SmartFoxConnection.isEnoughDiamond(instantCost)) {
			notEnoughDiamond = true;
		}
		// Must come after the two checks, because setUpgradeInfo colours the costs from those
		// flags and shows the instantCost computed above.
		setUpgradeInfo(goldCost, missGold, timeStr / 1000);

		//spawn
		spawnUnitImage();

	}

	/// <summary>
	/// Loads the prefab at spritePath, parents it under image_Unit through SetParentJob and scales
	/// it by 1.8.
	/// </summary>
	void spawnUnitImage()
	{ 
		GameObject go = ResourceManager.createGameObject(spritePath);
		new SetParentJob(go.transform, image_Unit.transform, false, false).exe();
		go.transform.localScale = Vector3.one * 1.8f;
	}

	/// <summary>
	/// When extend is 0, the value is followed by a space and an optional percent sign ("120 ").
	/// Otherwise the gain follows in green: 120 with an extend of 15 gives "120
	/// &lt;color=#29FF00FF&gt;+15&lt;/color&gt;".
	/// </summary>
	private void setData2Text(Text component, int size, int extend, bool isPercent = false)
	{
		if (extend == 0)
		{
			component.text = string.Format("{0} {1}", size.ToString(), isPercent ? "%" : string.Empty);
		}
		else
		{
			component.text = string.Format("{0}{2}  <color=#29FF00FF>+{1}{2}</color>", size.ToString(), extend.ToString(), isPercent ? "%" : string.Empty);
		}
	}

	/// <summary>
	/// Buttons are told apart by GameObject name. The upgrade branch always closes the dialog
	/// afterwards, so a building state with no matching branch just closes it. The instant branch
	/// closes it inside handleInstant.
	/// </summary>
	public void clickOn(GameObject go)
	{
		SoundEffectController.spawn0(SoundType.Button);
		if ("UpgradeButton".Equals(go.name))
		{
			if (building.buildingState == BuildingState.Normal)
			{
				handleUpgradeNormal();
			}
			else if (building.buildingState == BuildingState.UpgradingUnit)
			{
				handleUpgradingUnit();
			}
			else if (building.buildingState == BuildingState.UpgradingSpell)
			{
				handleUpgradingSpell();
			}
			else if (building.buildingState == BuildingState.UpgradingBuilding)
			{
				handleUpgradingBuilding();
			}
			Destroy(dialog_parent);
		}

		if ("InstantButton".Equals(go.name))
		{
			handleInstant();
		}
		
	}

	/// <summary>
	/// When gold is short, this opens a spend-diamond dialog for missGold. Otherwise it reads the
	/// stored id again and asks HomeSceneController to start the upgrade, choosing unit or spell
	/// through UnitManager.isUnit rather than blnUnit.
	/// </summary>
	private void handleUpgradeNormal()
	{
		if (notEnoughGold)
		{
			if (blnUnit)
			{
				UpgradeUnitSpendDiamondDialogAdapter t = new UpgradeUnitSpendDiamondDialogAdapter(unitType, missGold, ResourceType.gold);
				SpendDiamondDialog.static_Show(t, OverlayCanvasController.getIns().transform);
			}
			else
			{
				UpgradeSpellSpendDiamondDialogController t = new UpgradeSpellSpendDiamondDialogController(unitType, missGold);
				SpendDiamondDialog.static_Show(t, OverlayCanvasController.getIns().transform);
			}
		}
		else
		{
			int unitId = data.GetInt("id");
			int unitType = UnitManager.getType(unitId);
			if (UnitManager.isUnit(unitType))
			{
				homeController.clientUpgradeUnit(unitType);
			}
			else
			{
				homeController.clientUpgradeSpell(unitType);
			}
		}
	}

	/// <summary>
	/// Prices the building's remainTime (times 1000, the same millisecond input used for up_time)
	/// in diamonds and offers to boost the upgrade in progress.
	/// </summary>
	private void handleUpgradingUnit()
	{
		//show diamond dialog
		int instantCost = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		UnitBoostOtherDialogAdapter dialogAdapter = new UnitBoostOtherDialogAdapter(instantCost, building);
		InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
	}

	/// <summary>
	/// Uses the same pricing as handleUpgradingUnit, with the spell boost adapter.
	/// </summary>
	private void handleUpgradingSpell()
	{
		//show diamond dialog
		int instantCost = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		SpellBoostOtherDialogAdapter dialogAdapter = new SpellBoostOtherDialogAdapter(instantCost, building);
		InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
	}

	/// <summary>
	/// Uses the same pricing again, but BuildingBoostDialogAdapter takes the building first and the
	/// cost second.
	/// </summary>
	private void handleUpgradingBuilding()
	{
		//show diamond dialog
		int instantCost = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		BuildingBoostDialogAdapter dialogAdapter = new BuildingBoostDialogAdapter(building, instantCost);
		InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
	}

	/// <summary>
	/// If instantCost can't be paid, this sends the player to buy diamonds; otherwise it opens the
	/// unit or spell instant dialog with the price from setData. The dialog closes in either case.
	/// </summary>
	private void handleInstant()
	{
		if (notEnoughDiamond)
		{
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
		else
		{
			if (blnUnit)
			{
				UnitInstantDialogAdapter unitDialog = new UnitInstantDialogAdapter(unitType, instantCost);
				InstantDialog.static_Show(unitDialog, OverlayCanvasController.getIns().transform);
			}
			else
			{
				SpellInstantDialog spell_dialog = new SpellInstantDialog(instantCost, spellType);
				InstantDialog.static_Show(spell_dialog, OverlayCanvasController.getIns().transform);
			}
		}
		Destroy(dialog_parent);

	}

	/// <summary>
	/// Colours each cost red if it is short and white otherwise, then writes instantCost from the
	/// field, along with the given gold cost and duration.
	/// </summary>
	public void setUpgradeInfo(int goldCost = 0, int _missGold = 0, float _timeUpgrade = 0)
	{
		if (_missGold > 0)
		{
			missGold = _missGold;
		}
		if (notEnoughGold)
		{
			go_GoldCost.GetComponent<Text>().color = Color.red;
		}
		else
		{
			go_GoldCost.GetComponent<Text>().color = Color.white;
		}

		if (notEnoughDiamond)
		{
			go_InstantCost.GetComponent<Text>().color = Color.red;
		}
		else
		{
			go_InstantCost.GetComponent<Text>().color = Color.white;
		}

		go_InstantCost.GetComponent<Text>().text = instantCost.ToString();
		go_GoldCost.GetComponent<Text>().text = goldCost.ToString();
		go_UpgradeTime.GetComponent<Text>().text = GameUtils.formatDateTime(_timeUpgrade, false);
	}

	/// <summary>
	/// Destroys the parent objects of the two labels, so each whole row goes and not just its text.
	/// </summary>
	private void hideInfosNotConcernSpell()
	{
		Destroy(text_MatkTitle.transform.parent.gameObject);
		Destroy(text_HealthSize.transform.parent.gameObject);
	}
}
