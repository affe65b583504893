/*
 * A diamond purchase confirmation dialog plus the adapters that decide what it shows and does.
 * SpendDiamondDialog.static_Show instantiates the panel, parents it through SetParentJob and
 * stores an adapter. Unity then calls Start, which fills the title, note, icon, missing amount and
 * diamond cost from that adapter. Pressing the upgrade button plays a sound, runs the adapter's
 * onClick and closes the dialog. Each adapter subclass covers one shortfall: the missing resource,
 * how many diamonds pay for it, and the game action to run when the player has enough diamonds,
 * with a diamond store dialog opened when they do not.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Defaults shared by the adapters: a localized title and note, icon index 0, empty amount strings
/// and an onClick that does nothing. Subclasses override only what they change.
/// </summary>
public class BaseSpendDiamondDialogAdapter {
    public virtual string getTitle()
    {
        return new TitleSpendDiamond().getText();
    }

    public virtual string getNote()
    {
        return new NoteSpendDiamond().getText();
    }

    public virtual int getIcon()
    {
        return 0;
    }

    public virtual string getMissingResource()
    {
        return string.Empty;
    }

    public virtual string getDiamondCost()
    {
        return string.Empty;
    }

    public virtual void onClick()
    {
    }
}
public class BuyCloudSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private EnvironmentLand region;
	private int missingResource;
	
	/// <summary>
	/// Filled only by getDiamondCost. onClick checks the balance against it, so it stays 0 until
	/// the dialog's setData has called getDiamondCost.
	/// </summary>
	private int diamondCost;

	public BuyCloudSpendDiamondDialogAdapter(EnvironmentLand region, int missingResource){
		this.region = region;
		this.missingResource = missingResource;
	}

	public override int getIcon(){
		return (int)ResourceType.gold;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		// The gold shortfall is converted with the gold-specific exchange, and the result is both
		// cached and formatted for display.
		diamondCost = GameUtils.exchangeGold2Diamond (missingResource);
		return GameUtils.formatNumber(diamondCost);
	}
	
	/// <summary>
	/// With enough diamonds, buys the region through WorldMapSceneController and logs a buy_cloud
	/// spend. Otherwise it opens GetMoreDiamondDialog on the overlay canvas.
	/// </summary>
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
			WorldMapSceneController.instance.clientBuyRegion (region);
			new TrackingSpendDiamond(SpendDiamondType.buy_cloud).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
public class CreateEliteSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int unitType;
	private int missingResource;
	
	private int diamondCost;
	private ResourceType resourceType;

	/// <summary>
	/// The resource defaults to powerstone. The icon and the exchange rate both follow
	/// resourceType, so a caller passing another type changes both.
	/// </summary>
	public CreateEliteSpendDiamondDialogAdapter(int unitType, int missingResource, ResourceType resourceType = ResourceType.powerstone){
		this.unitType = unitType;
		this.missingResource = missingResource;
		this.resourceType = resourceType;
	}

	public override int getIcon(){
		return (int)resourceType;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		// Unlike the gold adapters, this uses the type-aware exchange, so the rate depends on
		// resourceType.
		diamondCost = GameUtils.exchangeRes2Diamond(resourceType, missingResource);
		return GameUtils.formatNumber(diamondCost);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
			// Runs clientCreateElite for the stored unit type and logs a buy_resource spend.
			HomeSceneController.instance.clientCreateElite(unitType);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Localized note line shown by the dialog. Each override returns the same sentence in one
/// language.
/// </summary>
public class NoteSpendDiamond : BaseLanguageAdapter {
    protected override string getEnglishText()
    {
        return "Buy the missing resources:";
    }

    protected override string getSpanishText()
    {
        return "Comprar los recursos faltantes:";
    }

    protected override string getRussianText()
    {
        return "Купить недостающие ресурсы:";
    }

    protected override string getItalianText()
    {
        return "Compra risorse mancanti";
    }

    protected override string getChineseSimpleText()
    {
        return "买缺少的资源";
    }

    protected override string getChineseTradText()
    {
        return "買缺少的資源";
    }
    protected override string getJapaneseText()
    {
        return "足りない分を購入で補う";
    }
    protected override string getGermanText()
    {
        return "Die fehlenden Ressourcen kaufen:";
    }

    protected override string getFrenchText()
    {
        return "Acheter les ressources manquantes";
    }

    protected override string getVietNamText()
    {
        return "Mua tài nguyên bị thiếu:";
    }

    protected override string getDutchText()
    {
        return "Koop de resterende middelen";
    }
    protected override string getTurkishText()
    {
        return "Eksik malzemeleri al";
    }
}
/// <summary>
/// Localized dialog title. Each override returns the same phrase in one language.
/// </summary>
public class TitleSpendDiamond : BaseLanguageAdapter {
    protected override string getEnglishText()
    {
        return "Spend Diamonds";
    }

    protected override string getSpanishText()
    {
        return "Gastar diamantes";
    }

    protected override string getRussianText()
    {
        return "Потратить алмазы";
    }

    protected override string getItalianText()
    {
        return "Spendi Diamanti";
    }

    protected override string getChineseSimpleText()
    {
        return "花钻石";
    }

    protected override string getChineseTradText()
    {
        return "花鑽石";
    }
    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使う";
    }
    protected override string getGermanText()
    {
        return "Diamanten Ausgeben";
    }

    protected override string getFrenchText()
    {
        return "Dépenser des diamants";
    }

    protected override string getVietNamText()
    {
        return "Dùng kim cương";
    }

    protected override string getDutchText()
    {
        return "Besteed Diamanten";
    }
    protected override string getTurkishText()
    {
        return "Elmas Harca";
    }
}
/// <summary>
/// Reads its amounts from UnitPriceCalculator on every call instead of caching a cost field, so
/// onClick checks the calculator's current diamond count.
/// </summary>
public class ReinforceAllSpendDiamond : BaseSpendDiamondDialogAdapter {
    private List<ReinforcementObject> list;
    private BaseReinforcement baseReinforcement;
    private UnitPriceCalculator unitPriceCaculator;
    private ReinForceDialog dialog;
    public ReinforceAllSpendDiamond(List<ReinforcementObject> list, BaseReinforcement baseReinforcement, UnitPriceCalculator caculator, ReinForceDialog dialog){
        this.list = list;
        this.baseReinforcement = baseReinforcement;
        this.unitPriceCaculator = caculator;
        this.dialog = dialog;
    }

    public override int getIcon(){
        return (int)ResourceType.gold;
    }
    
    public override string getMissingResource(){
        return GameUtils.formatNumber(unitPriceCaculator.getMissingGold());
    }
    
    public override string getDiamondCost(){
        return GameUtils.formatNumber(unitPriceCaculator.getDiamonds());
    }
    
    public override void onClick(){
        if (SmartFoxConnection.isEnoughDiamond(unitPriceCaculator.getDiamonds())) {
			// Reinforces the whole list in one call with the calculator's gold fee and diamond
			// count. The owning dialog then rebuilds its calculator so the amounts it shows stay
			// current.
			baseReinforcement.reinforceAll(list, unitPriceCaculator.getGoldFee(), unitPriceCaculator.getDiamonds());
			dialog.updateUnitPriceCaculator();
            new TrackingSpendDiamond(SpendDiamondType.reinforce).tracking();
		} else {
            // A shortfall opens ShopDialog on its Diamond tab rather than GetMoreDiamondDialog.
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        }
    }
}
/// <summary>
/// Spreads a mixed list of reinforcement units over the per-army queues, then charges the total
/// once.
/// </summary>
public class ReinforceSpendDiamondDialog : BaseSpendDiamondDialogAdapter {
    private UnitPriceCalculator unitPriceCalculator;
    private List<ReinforcementObject> list;
    private ReinforceButton _reinforceAllButton;

    public ReinforceSpendDiamondDialog(List<ReinforcementObject> list, UnitPriceCalculator caculator, ReinforceButton reinforceAllButton = null){
        this.unitPriceCalculator = caculator;
        this.list = list;
        _reinforceAllButton = reinforceAllButton;
        
    }

    public override int getIcon(){
        return (int)ResourceType.gold;
    }
    
    public override string getMissingResource(){
        return GameUtils.formatNumber(unitPriceCalculator.getMissingGold());
    }
    
    public override string getDiamondCost(){
        return GameUtils.formatNumber(unitPriceCalculator.getDiamonds());
    }
    
    public override void onClick(){
        if (SmartFoxConnection.isEnoughDiamond(unitPriceCalculator.getDiamonds())) {
            ReinforcementObject b = null;
            List<ReinforcementObject> l = new List<ReinforcementObject> ();
            // Army types run from 1 to 4, and a unit's army is unitTypeId divided by 10 with
            // integer division. For example, 23 goes to queue 2 and 41 to queue 4. Ids below 10 or
            // from 50 up match no queue.
            for (int i = 1; i <= 4; i++) {
                // The same list is cleared and refilled on each pass, so each queue is handed only
                // the units of its own army.
                l.Clear();
                for (int j = 0; j < list.Count; j++) {
                    b = list [j];
                    if ((b.unitTypeId / 10) == i) {
                        l.Add (b);
                    }
                }
                // Each per-queue call carries a gold fee and diamond count of zero.
                ReinforcementController.instance.reinforceList.getReinforcementQueue ((ArmyType)i).reinforceAll (l, 0, 0);
            }
            // The full gold fee and diamond count go through one infantry call with an empty list,
            // so the payment is made once and adds no units.
            ReinforcementController.instance.reinforceList.infantry.reinforceAll (new List<ReinforcementObject>(), unitPriceCalculator.getGoldFee(), unitPriceCalculator.getDiamonds());
            if (_reinforceAllButton != null) {
                // The optional reinforce-all button is re-checked only when the caller supplied
                // one.
                _reinforceAllButton.check();
            }

            // Tracking records the count of every unit in the list, across all armies.
            new ReinforceAllTracking(list.Count).tracking();
            new TrackingSpendDiamond(SpendDiamondType.reinforce).tracking();
        } else {
            ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);
        }
    }
}
public class SpendDiamondDialog : BaseDialog {
	
	[HideInInspector]
	public float timeUpgrade;
	
	public Image iconMissing;
	public List<Sprite> spriteIcon;
	public Text resourceMissing;
	public Text diamondExchanged, titleText, noteText;
	
	/// <summary>
	/// Points at the most recently created dialog and is set in Awake.
	/// </summary>
	public static SpendDiamondDialog ins;
	
	private HomeSceneController homeController{
		get{
			return HomeSceneController.instance;
		}
	}
	
	private BaseSpendDiamondDialogAdapter adapter;

	/// <summary>
	/// Awake runs during Instantiate, so ins already refers to the new dialog before static_Show
	/// returns.
	/// </summary>
	void Awake () {
		ins = this;
	}

	//Use this for initialization
	void Start () {
		setData();
	}

	/// <summary>
	/// Dispatches on the clicked object's name. Names other than these two are ignored.
	/// </summary>
	public void clickOn(GameObject go){
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0(SoundType.Button2, false);
			closeDialog (gameObject);
		} else if ("UpgradeButton".Equals (go.name)) {
			SoundEffectController.spawn0(SoundType.Button, false);
			// The adapter acts first and the dialog then closes, whether the purchase ran or a
			// store dialog was opened instead.
			adapter.onClick();
			closeDialog (gameObject);
		}
	}

	public void setData(){
		titleText.text = adapter.getTitle();
		noteText.text = adapter.getNote();
		// The icon index is a ResourceType cast to int in most adapters, so spriteIcon must hold a
		// sprite at each such index. For example, gold needs a sprite at index
		// (int)ResourceType.gold.
		iconMissing.sprite = spriteIcon [adapter.getIcon()];
		resourceMissing.text = adapter.getMissingResource();
		// Most adapters compute and cache their diamond cost inside getDiamondCost, and their
		// onClick checks that cached value. This call must therefore happen before the upgrade
		// button is handled.
		diamondExchanged.text = adapter.getDiamondCost();
	}

	public void setAdapter(BaseSpendDiamondDialogAdapter adapter){
		this.adapter = adapter;
	}

	/// <summary>
	/// Returns before Start has run, so the caller can still replace the adapter with setAdapter
	/// before the texts are filled.
	/// </summary>
	public static SpendDiamondDialog static_Show(BaseSpendDiamondDialogAdapter adapter, Transform parent){
		string prefabPath = "Prefabs/Dialogs/BuildingInstantDialog/SpendDiamondPanel";
		GameObject prefab = Resources.Load<GameObject>(prefabPath);
		GameObject go = GameObject.Instantiate(prefab);
		new SetParentJob (go.transform, parent, false, false).exe();
		SpendDiamondDialog spendDiamonDialog = go.GetComponent<SpendDiamondDialog>();
		spendDiamonDialog.setAdapter (adapter);

		return spendDiamonDialog;
	}

}
public class StartBattleSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int missingResource;
	
	private int diamondCost;
	private ResourceType resourcesType;

	/// <summary>
	/// The missing resource defaults to hero.
	/// </summary>
	public StartBattleSpendDiamondDialogAdapter(int missingResource, ResourceType resourcesType = ResourceType.hero){
		this.resourcesType = resourcesType;
		this.missingResource = missingResource;
	}

	public override int getIcon(){
		return (int)resourcesType;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		// Gold uses the gold-specific exchange, and every other type uses exchangeRes2Diamond.
		// Both paths cache the result for onClick.
		if (resourcesType == ResourceType.gold) {
			diamondCost = GameUtils.exchangeGold2Diamond(missingResource);
		} else {
			diamondCost = GameUtils.exchangeRes2Diamond(resourcesType, missingResource);
		}
		return GameUtils.formatNumber(diamondCost);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
            // Resends the start battle request through PreStartBattleHandler and logs a
            // buy_resource spend.
            PreStartBattleHandler.getIns().sendStartBattle();
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Converts a scroll shortfall for starting a campaign. Both amounts are shown as plain integers,
/// not through formatNumber.
/// </summary>
public class StartCampaignSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int campaignID;
	private int missingResource;
	
	private int diamondCost;

	public StartCampaignSpendDiamondDialogAdapter(int campaignID, int missingResource){
		this.campaignID = campaignID;
		this.missingResource = missingResource;
	}

	public override int getIcon(){
		return (int)ResourceType.scroll;
	}
	
	public override string getMissingResource(){
		return missingResource + "";
	}
	
	public override string getDiamondCost(){
		diamondCost = GameUtils.exchangeRes2Diamond (ResourceType.scroll, missingResource);
		return diamondCost + "";
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
			// Starts the stored campaign through CampaignSceneController.
			CampaignSceneController.instance.clientStartCampaign (campaignID);
			new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Converts a scroll shortfall when submitting a clan war defence pattern. Like the campaign
/// adapter, it shows plain integers.
/// </summary>
public class SubmitDefPatternSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int missingResource;
    private int patternId;
    private int scroll;
	
	private int diamondCost;

	public SubmitDefPatternSpendDiamondDialogAdapter(int missingResource, int patternId, int scroll){
		this.missingResource = missingResource;
        this.patternId = patternId;
        this.scroll = scroll;
	}

	public override int getIcon(){
		return (int)ResourceType.scroll;
	}
	
	public override string getMissingResource(){
		return missingResource + "";
	}
	
	public override string getDiamondCost(){
		diamondCost = GameUtils.exchangeRes2Diamond (ResourceType.scroll, missingResource);
		return diamondCost + "";
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
            // Submits the stored pattern id and scroll value with the troops ClanWarController
            // currently collects, then hides the submit button.
            ClanWarService.submitDefPattern(patternId, ClanWarController.instance.getAllTroopsSubmitPattern(), scroll);
            SubmitDefPatternButton.instance.gameObject.SetActive(false);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Converts a gold shortfall for a building upgrade and calls clientUpgradeBuilding with the stored
/// id.
/// </summary>
public class UpgradeBuildingSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int missingResource;
	
	private int diamondCost;
    private int bID;

    public UpgradeBuildingSpendDiamondDialogAdapter(int bID, int missingResource){
		this.missingResource = missingResource;
        this.bID = bID;
	}

	public override int getIcon(){
		return (int)ResourceType.gold;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		diamondCost = GameUtils.exchangeGold2Diamond (missingResource);
		return GameUtils.formatNumber(diamondCost);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
            HomeSceneController.instance.clientUpgradeBuilding(bID);
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Converts a powerstone shortfall for a hero item upgrade. The cached cost lives in the field
/// diamond.
/// </summary>
public class UpgradeItemHeroSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int itemID;
	private int itemLV;
	private int missingResource;

	private int diamond;

	public UpgradeItemHeroSpendDiamondDialogAdapter(int nextItemID, int itemLV, int missingResource){
		this.itemID = nextItemID;
		this.itemLV = itemLV;
		this.missingResource = missingResource;
	}
	
	public override int getIcon(){
		return (int)ResourceType.powerstone;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		diamond = GameUtils.exchangeRes2Diamond(ResourceType.powerstone, missingResource);
		return GameUtils.formatNumber(diamond);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamond)) {
			// itemID holds the next item id given to the constructor. The hero id and rarity are
			// looked up from its string form before the upgrade request.
			int heroID = HeroManager.getHeroID(itemID.ToString());
			int itemRare = HeroManager.getItemRare(itemID.ToString());
			HomeSceneController.instance.clientUpgradeHero (heroID, itemID, itemRare, itemLV);
			new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
/// <summary>
/// Converts a gold shortfall for a spell upgrade and calls clientUpgradeSpell with the stored id.
/// </summary>
public class UpgradeSpellSpendDiamondDialogController : BaseSpendDiamondDialogAdapter {
	
	private int spellID;
	private int missingResource;
	
	private int diamondCost;

	public UpgradeSpellSpendDiamondDialogController(int spellID, int missingResource){
		this.spellID = spellID;
		this.missingResource = missingResource;
	}

	public override int getIcon(){
		return (int)ResourceType.gold;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		diamondCost = GameUtils.exchangeGold2Diamond (missingResource);
		return GameUtils.formatNumber(diamondCost);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
			HomeSceneController.instance.clientUpgradeSpell (spellID);
			new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
public class UpgradeUnitSpendDiamondDialogAdapter : BaseSpendDiamondDialogAdapter {
	
	private int unitType;
	private int missingResource;
	
	private int diamondCost;
	private ResourceType resourceType;

	/// <summary>
	/// The resource defaults to gold, and the exchange always goes through exchangeRes2Diamond with
	/// the stored type.
	/// </summary>
	public UpgradeUnitSpendDiamondDialogAdapter(int unitType, int missingResource, ResourceType resourceType = ResourceType.gold){
		this.unitType = unitType;
		this.missingResource = missingResource;
		this.resourceType = resourceType;
	}

	public override int getIcon(){
		return (int)resourceType;
	}
	
	public override string getMissingResource(){
		return GameUtils.formatNumber(missingResource);
	}
	
	public override string getDiamondCost(){
		diamondCost = GameUtils.exchangeRes2Diamond (resourceType, missingResource);
		return GameUtils.formatNumber(diamondCost);
	}
	
	public override void onClick(){
		if (SmartFoxConnection.isEnoughDiamond(diamondCost)) {
			// A powerstone shortfall upgrades with the flag set to true, and every other resource
			// with it set to false.
			if (resourceType == ResourceType.powerstone) {
				HomeSceneController.instance.clientUpgradeUnit (unitType, true);
			} else {
				HomeSceneController.instance.clientUpgradeUnit (unitType, false);
			}
            new TrackingSpendDiamond(SpendDiamondType.buy_resource).tracking();
		} else {
			GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
		}
	}
}
