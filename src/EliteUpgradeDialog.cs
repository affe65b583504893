/*
 * Fills a troop upgrade dialog from a server unit record and routes its two buttons. setData loads
 * the current record and the record with the next id from RuntimeCenterData.UNIT, writes each stat
 * with its gain, prices the upgrade in power stone and the instant option in diamonds, and stores
 * two shortfall flags. setUpgradeInfo colours the costs from those flags, and clickOn reads them
 * later. clickOn hands off by building state or to the instant path, which opens a follow-up
 * dialog on the overlay canvas, and then destroys dialog_parent, so setData must run before any
 * click.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class EliteUpgradeDialog : MonoBehaviour
{
	/// <summary>
	/// The object destroyed after either button is handled; it is hidden from the Inspector, so the
	/// code that opens the dialog has to assign it.
	/// </summary>
	[HideInInspector]
	public GameObject dialog_parent;

	#region Right info

	[Header("Right Info")]
    public TextPic text_Matk;
	public TextPic text_Ratk;
	public TextPic text_Am;
	public Text text_MatkSize;
	public GameObject img_Health;
	public Text text_RatkSize;
	public Text text_HealthSize;
	public Text text_AmSize;
	public Text text_XPSize;

	#endregion

	#region Language handle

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

	#endregion
	#region Top and left info

	[Header("Top N Left Info")]
	public Image image_Unit;

	#endregion

	[Header("Upgrade Panel")]
	public GameObject go_InstantCost, go_InstantButton, go_PowerStoneCost, go_UpgradeButton, go_UpgradeTime;

	[HideInInspector]
	public HomeSceneController homeController {
		get {
			return HomeSceneController.instance;
		}
	}

	/// <summary>
	/// Its buildingState chooses what the upgrade button does, and its remainTime prices the boost
	/// dialogs; it must be assigned before clickOn runs.
	/// </summary>
	public BuildingV2 building;

	/// <summary>
	/// Kept so spawnUnitImage can create the same prefab again after setData resolves the path.
	/// </summary>
	string prefabPath = string.Empty;


	/// <summary>
	/// setData sets these to true when the player lacks resources, and nothing here sets them back
	/// to false, so they reflect that one call.
	/// </summary>
	bool notEnoughDiamond, notEnoughPowerStone;
	/// <summary>
	/// Upgrade cost minus the player's power stone; it is negative when the player holds more than
	/// needed and is only passed on when notEnoughPowerStone is set.
	/// </summary>
	public int missPowerStone = 0;
	/// <summary>
	/// Type of the id rounded down to the hundreds; the spend-diamond and instant dialogs use it.
	/// </summary>
	int unitType;
	ISFSObject data;
	int instantCost;


	public void setData(ISFSObject o)
	{
		text_RatkTitle.text = new RangedATKLanguage().getText();
		text_HealthTitle.text = new HealthLanguage().getText();
		text_MatkTitle.text = new MeleeATKLanguage().getText();
		text_XPName.text = new NoteInfoEXP().getText();

		text_Title.text = new TitleAcademyTroopUpgrade().getText();
		text_Instant.text = new TextInstant().getText();
		text_Upgrade.text = new TextUpgrade().getText();

		data = o;
		int unitID = o.GetInt("id");
		int unitLv = UnitManager.getLv(unitID);
		// Integer division drops the last two digits, so 2205 gives 2200; the display branches and
		// the name lookup compare against this rounded id, while the level and stats use the exact
		// id.
		int unitIDshow = unitID / 100 * 100;

		this.unitType = UnitManager.getType(unitIDshow);

		// The record whose id is one higher supplies the upgraded stats, level, xp, cost and time;
		// each bonus below is next minus current.
		int unitIDUpgrade = unitID + 1;
		int unitLvUpgrade = UnitManager.getLv(unitIDUpgrade);

		ISFSObject unit = RuntimeCenterData.UNIT.GetSFSObject(unitID.ToString());
		ISFSObject unitNextUpgrade = RuntimeCenterData.UNIT.GetSFSObject(unitIDUpgrade.ToString());

		prefabPath = UnitManager.getPrefabPath(unitID, true, true);
		GameObject notiUnit = ResourceManager.createGameObject(prefabPath);
		new SetParentJob(notiUnit.transform, image_Unit.transform, false, false).exe();
		notiUnit.transform.localScale = Vector3.one * 1.8f;

		int damageBarrier = unit.GetInt("damage_barrier");
		int magicDamageBarrier = unit.GetInt("magic_damage_barrier");
		int meleeATK = unit.GetInt("melee_atk");
		int rangedATK = unit.GetInt("ranged_atk");
		int hp = unit.GetInt("hp");
		int armor = unit.GetInt("armor");

		int bonusDamageBarrier = unitNextUpgrade.GetInt("damage_barrier") - damageBarrier;
		int bonusMagicDamageBarrier = unitNextUpgrade.GetInt("magic_damage_barrier") - magicDamageBarrier;
		int bonusMeleeATK = unitNextUpgrade.GetInt("melee_atk") - meleeATK;
		int bonusRangedATK = unitNextUpgrade.GetInt("ranged_atk") - rangedATK;
		int bonusHP = unitNextUpgrade.GetInt("hp") - hp;
		int bonusArmor = unitNextUpgrade.GetInt("armor") - armor;

		// The melee and health rows are filled for every unit after this chain, but an id in none
		// of these lists leaves the ranged and armor rows and their icons with whatever text they
		// already had. The strings are TextPic tokens, kept as they stand.
		if (unitIDshow == 2200 || unitIDshow == 2300 || unitIDshow == 2400 || unitIDshow == 3400 || unitIDshow == 4400 || unitIDshow == 1400
            || unitIDshow == 102200 || unitIDshow == 102300 || unitIDshow == 102400 || unitIDshow == 103400 || unitIDshow == 104400 || unitIDshow == 101400)
		{
			text_Matk.text = "&mma;";
			text_Ratk.text = "&mra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, magicDamageBarrier, bonusMagicDamageBarrier);
		}
		else
		if (unitIDshow == 1600 || unitIDshow == 101600)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&db;";
			text_AmTitle.text = new DamageBarrierLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, damageBarrier, bonusDamageBarrier);
		}
		else
		if (unitIDshow == 3200 || unitIDshow == 4200 || unitIDshow == 103200 || unitIDshow == 104200)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&ms;";
			text_AmTitle.text = new MagicArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, magicDamageBarrier, bonusMagicDamageBarrier);
		}
		else
		if (unitIDshow == 1100 || unitIDshow == 1200 || unitIDshow == 1300 || unitIDshow == 2100 || unitIDshow == 3100 || unitIDshow == 3300 ||
            unitIDshow == 4100 || unitIDshow == 4300 || unitIDshow == 3600 || unitIDshow == 2600 || unitIDshow == 101100 || unitIDshow == 101200 || unitIDshow == 101300 ||
            unitIDshow == 102100 || unitIDshow == 103100 || unitIDshow == 103300 || unitIDshow == 104100 || unitIDshow == 104300 || 
            unitIDshow == 103600 || unitIDshow == 102600)
		{
			text_Matk.text = "&a;";
			text_Ratk.text = "&ra;";
			text_Am.text = "&p;";
			text_AmTitle.text = new ArmorLanguage().getText();
			setData2Text(text_RatkSize, rangedATK, bonusRangedATK);
			setData2Text(text_AmSize, armor, bonusArmor);
		}

		setData2Text(text_MatkSize, meleeATK, bonusMeleeATK);
		setData2Text(text_HealthSize, hp, bonusHP);

		BaseLanguageAdapter la = UnitNameResolver.resolve(unitIDshow);
		if (la != null)
		{
			text_UnitName.text = la.getText();
		}

		text_UnitLevel.text = new LvLanguage().getText() + unitLv;
		text_UnitNextLevel.text = new LvLanguage().getText() + unitLvUpgrade;

		text_XPSize.text = "+ " + unitNextUpgrade.GetInt("xp");

		int upgradeCost = unitNextUpgrade.GetInt("up_cost");
		// Treated as milliseconds: it is passed unchanged to the millisecond exchange and divided
		// by 1000 before display.
		long upgradeTime = unitNextUpgrade.GetInt("up_time");

		int costByDiamond = GameUtils.exchangeRes2Diamond(ResourceType.powerstone, upgradeCost);
		int timeByDiamond = GameUtils.exchangeMiliSecond2Diamond(upgradeTime);

		// Diamond worth of the power stone plus diamond worth of the time, less 10%, rounded up:
		// 30 + 15 = 45, times 0.9 is 40.5, which becomes 41.
		instantCost = Mathf.CeilToInt((costByDiamond + timeByDiamond) * 0.9f);

        var userPowerStone = UserController.getUserPowerStone(SmartFoxConnection.getConnection().MySelf);
        missPowerStone = upgradeCost - userPowerStone;

        if (!SmartFoxConnection.isEnoughPowerStone(upgradeCost))
		{
			notEnoughPowerStone = true;
		}

		if (!SmartFoxConnection.isEnoughDiamond(instantCost))
		{
			notEnoughDiamond = true;
		}

		// Long division drops the fraction before the float conversion, so 90500 ms shows as 90
		// seconds.
		setUpgradeInfo(upgradeCost, upgradeTime / 1000);

		spawnUnitImage();
	}
	void spawnUnitImage()
	{
        GameObject notiUnit = ResourceManager.createGameObject(prefabPath);
		new SetParentJob(notiUnit.transform, image_Unit.transform, false, false).exe();
		notiUnit.transform.localScale = Vector3.one * 1.8f;
	}


	/// <summary>
	/// Size 120 with extend 15 gives "120  +15", with the "+15" in green rich text; extend 0 gives
	/// "120 " with a trailing space. isPercent appends "%" after both numbers.
	/// </summary>
	void setData2Text(Text component, int size, int extend, bool isPercent = false)
	{
		if (extend == 0) {
			component.text = String.Format ("{0} {1}", size.ToString (), isPercent ? "%" : string.Empty);
		} else {
			component.text = String.Format ("{0}{2}  <color=#29FF00FF>+{1}{2}</color>", size.ToString (), extend.ToString (), isPercent ? "%" : string.Empty);
		}

	}

	public void clickOn(GameObject go)
	{
		SoundEffectController.spawn0(SoundType.Button);
		// Dispatch is by the clicked GameObject's name, and any other name does nothing and leaves
		// the dialog open. After the upgrade button, the dialog is destroyed even when the state
		// matches none of the four branches.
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
			// Runs after the handler has opened its follow-up dialog under the overlay canvas.
			Destroy(dialog_parent);

		}
		else if ("InstantButton".Equals(go.name))
		{
			handleInstant();
			Destroy(dialog_parent);

		}
	}

	void handleUpgradeNormal()
	{
		// When short of power stone, the player is offered to cover missPowerStone with diamonds
		// instead of upgrading.
		if (notEnoughPowerStone)
		{
			UpgradeUnitSpendDiamondDialogAdapter adapter = new UpgradeUnitSpendDiamondDialogAdapter(this.unitType, missPowerStone, ResourceType.powerstone);
			SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
		}
		else
		{
			int unitID = data.GetInt("id");
			// This local type comes from the exact id, whereas the unitType field comes from the
			// id rounded down to the hundreds.
			int unitType = UnitManager.getType(unitID);
			homeController.clientUpgradeUnit(unitType);
		}
	}

	void handleUpgradingSpell()
	{
		// remainTime is multiplied by 1000 to get milliseconds, the unit the exchange expects; the
		// long remainTime keeps the product from overflowing int.
		int costByDiamond = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		InstantDialog.static_Show(new SpellBoostOtherDialogAdapter(costByDiamond, building), OverlayCanvasController.getIns().transform);
	}

	/// <summary>
	/// Priced the same way as handleUpgradingSpell; the three busy-state handlers differ only in
	/// the adapter they give InstantDialog.
	/// </summary>
	void handleUpgradingUnit()
	{
		int costByDiamond = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		InstantDialog.static_Show(new UnitBoostOtherDialogAdapter(costByDiamond, building), OverlayCanvasController.getIns().transform);
	}

	void handleUpgradingBuilding()
	{
		int costByDiamond = GameUtils.exchangeMiliSecond2Diamond(building.remainTime * 1000);
		InstantDialog.static_Show(new BuildingBoostDialogAdapter(building, costByDiamond), OverlayCanvasController.getIns().transform);
	}

	void handleInstant()
	{
		// When short of diamonds, this opens the get-more-diamond dialog instead of the instant
		// confirmation.
		if (notEnoughDiamond)
		{
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
		else
		{
			InstantDialog.static_Show(new UnitInstantDialogAdapter(this.unitType,instantCost), OverlayCanvasController.getIns().transform);
		}
	}

	/// <summary>
	/// setData calls this with the power stone cost and the time in seconds; the colours read the
	/// shortfall flags, so those must already be set.
	/// </summary>
	public void setUpgradeInfo(int powerstoneCost = 0, float _timeUpgrade = 0)
	{
		setColorUpgrade(powerstoneCost);
		setColorInstant();
		go_UpgradeTime.GetComponent<Text>().text = GameUtils.formatDateTime(_timeUpgrade);
	}

	/// <summary>
	/// Red marks a power stone shortfall, and white is used otherwise.
	/// </summary>
	void setColorUpgrade(int powerstoneCost)
	{
		if (notEnoughPowerStone)
		{
			go_PowerStoneCost.GetComponent<Text>().color = Color.red;
		}
		else
		{
			go_PowerStoneCost.GetComponent<Text>().color = Color.white;
		}
		go_PowerStoneCost.GetComponent<Text>().text = powerstoneCost.ToString();
	}

	void setColorInstant()
	{
		// Same colouring as the power stone cost, and the text is the instantCost computed in
		// setData.
		if (notEnoughDiamond)
		{
			go_InstantCost.GetComponent<Text>().color = Color.red;
		}
		else
		{
			go_InstantCost.GetComponent<Text>().color = Color.white;
		}
		go_InstantCost.GetComponent<Text>().text = instantCost.ToString();
	}
}
