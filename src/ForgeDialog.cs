/*
 * Builds the forge dialog from the player's hero data and runs its upgrade panel. setData makes
 * one row per hero with a button per item, and a click on one calls onBtnUpgradeUnit. That method
 * works out the next item, its costs and its materials, and keeps them in fields. clickOn and
 * upgrade then act on those fields, so the panel must be filled for an item before its buttons are
 * used.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The forge: each unlocked hero with its four pieces of equipment. A piece opens the upgrade
/// panel: its next item, power stone cost, materials and time; the upgrade goes to the server
/// (power stone short → spend diamonds, forge busy → boost the running upgrade), or instant with
/// diamonds.
/// </summary>
public class ForgeDialog : BaseDialog {
	public Text title;
	public Transform content;
	public GameObject prefab_HeroRow;

	[Header("Upgrade Panel")]
	public GameObject upgradePanel;
	public Text text_ItemName;
	public Text text_ItemLevel;
	public Text text_Cost;
	public Text text_Time;
	public Text text_Materials;
	public Text text_InstantCost;
	public Button btnUpgrade;

	/// <summary>
	/// The forge building: its level caps the next item's rare, and its remaining time sets the
	/// price of a boost.
	/// </summary>
	public BuildingV2 b;

	/// <summary>
	/// Set by onBtnUpgradeUnit for the item on the panel, and read later by clickOn and upgrade.
	/// </summary>
	private int heroId;
	private int nextItemId;
	private int nextLv;
	private int cost;
	private int instantCost;

	public void setData() {
		title.text = new ForgeLanguage().getText();
		upgradePanel.SetActive(false);
		for (int i = content.childCount - 1; i >= 0; i--) {
			Destroy(content.GetChild(i).gameObject);
		}
		ISFSObject heroes = RuntimeCenterData.myheroesData;
		// Each key is a hero id, and its value holds the ids of that hero's items.
		foreach (string key in heroes.GetKeys()) {
			GameObject row = Instantiate(prefab_HeroRow);
			new SetParentJob(row.transform, content, false, false).exe();
			row.name = key;
			BaseLanguageAdapter name = HeroNameResolver.resolve(int.Parse(key));
			if (name != null) {
				row.transform.Find("Name").GetComponent<Text>().text = name.getText();
			}
			int[] items = heroes.GetIntArray(key);
			for (int i = 0; i < items.Length; i++) {
				// A fresh local on each pass, so each listener keeps its own item id rather than
				// sharing one loop variable.
				int itemId = items[i];
				// The item's type picks the slot button, named Item plus the type, that shows it
				// in the row.
				Transform itemButton = row.transform.Find("Item" + HeroManager.getItemType(itemId.ToString()));
				itemButton.Find("Text").GetComponent<Text>().text = new LvLanguage().getText() + HeroManager.getItemLevel(itemId.ToString());
				itemButton.GetComponent<Button>().onClick.AddListener(() => onBtnUpgradeUnit(itemId, true));
			}
		}
	}

	/// <summary>
	/// Opens the upgrade panel of the hero's item itemId.
	/// </summary>
	public void onBtnUpgradeUnit(int itemId, bool playSound) {
		if (playSound) {
			SoundEffectController.spawn0(SoundType.Button);
		}
		string item = itemId.ToString();
		heroId = HeroManager.getHeroID(item);
		ISFSObject next = HeroManager.getNextItem(itemId, HeroManager.getItemLevel(item));
		// Only the first key is read: it is the next item's id, and its value is that item's
		// level.
		string nextKey = next.GetKeys()[0];
		nextItemId = int.Parse(nextKey);
		nextLv = next.GetInt(nextKey);
		ISFSObject nextJson = RuntimeCenterData.ITEM.GetSFSObject(nextKey);
		cost = nextJson.GetInt("up_cost");
		long time = nextJson.GetLong("up_time");
		// Ninety percent of the diamond price of the power stone and the time, rounded up: 41 and
		// 60 diamonds give 101 × 0.9 = 90.9, so 91.
		instantCost = Mathf.CeilToInt((GameUtils.exchangeRes2Diamond(ResourceType.powerstone, cost) + GameUtils.exchangeMiliSecond2Diamond(time)) * 0.9f);

		upgradePanel.SetActive(true);
		text_ItemName.text = nextJson.GetUtfString("name");
		text_ItemLevel.text = new LvLanguage().getText() + nextLv;
		text_Cost.text = string.Format(SmartFoxConnection.isEnoughPowerStone(cost) ? "{0}" : "<color=red>{0}</color>", cost);
		// up_time is in milliseconds, and the formatter takes seconds.
		text_Time.text = GameUtils.formatDateTime(time / 1000f);
		text_InstantCost.text = instantCost.ToString();
		ISFSObject material = nextJson.GetSFSObject("material");
		ISFSObject owned = UserController.getUserMaterials(SmartFoxConnection.getMe());
		text_Materials.text = string.Empty;
		foreach (string key in material.GetKeys()) {
			text_Materials.text += key + ": " + owned.GetInt(key) + "/" + material.GetInt(key) + "\n";
		}
		// The next item's rare may not pass the forge level, and every material must be owned.
		btnUpgrade.interactable = HeroManager.getItemRare(nextKey) <= b.level && HeroManager.isItemUpgradable(material);
	}

	public void clickOn(GameObject go) {
		SoundEffectController.spawn0(SoundType.Button);
		if ("CloseButton".Equals(go.name)) {
			closeDialog(gameObject);
		} else if ("BackButton".Equals(go.name)) {
			upgradePanel.SetActive(false);
		} else if ("UpgradeButton".Equals(go.name)) {
			// The panel closes whatever upgrade did, even when it opened a diamond dialog instead.
			upgrade();
			upgradePanel.SetActive(false);
		} else if ("InstantButton".Equals(go.name)) {
			if (!SmartFoxConnection.isEnoughDiamond(instantCost)) {
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
			} else {
				HomeSceneController.instance.clientInstantHero(heroId, nextItemId);
			}
			upgradePanel.SetActive(false);
		}
	}

	private void upgrade() {
		// While a hero upgrade is queued, the button boosts it instead, priced from the forge's
		// remaining time converted to milliseconds.
		if (QueueManager.heroId > 0) {
			int boostCost = GameUtils.exchangeMiliSecond2Diamond(b.remainTime * 1000L);
			if (!SmartFoxConnection.isEnoughDiamond(boostCost)) {
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
			} else {
				HomeSceneController.instance.clientBoostHero(QueueManager.heroId);
			}
		} else if (!SmartFoxConnection.isEnoughPowerStone(cost)) {
			// Only the shortfall is passed on: a cost of 500 with 320 owned gives 180.
			UpgradeItemHeroSpendDiamondDialogAdapter adapter = new UpgradeItemHeroSpendDiamondDialogAdapter(nextItemId, nextLv, cost - UserController.getUserPowerStone(SmartFoxConnection.getMe()));
			SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
		} else {
			HomeSceneController.instance.clientUpgradeHero(heroId, nextItemId, HeroManager.getItemRare(nextItemId.ToString()), nextLv);
		}
	}
}
