/*
 * Runs the rune summon dialog for a colossus building. The dialog has four gem tabs, a list of
 * summonable runes for the building's class, the player's gem counts and the placed-runes count
 * against capacity. static_show sets the fixed captions once and then calls setData, and each tab
 * click calls setData again, so every step there rebuilds its part. Rune rows are a pool of
 * RuneItem children reused by index, and extras are destroyed after each fill. Choosing a row
 * checks gems first, then capacity, and then either opens the boost dialog or sends the summon
 * request.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RuneSummonDialog : BaseDialog {

	public const string D_RUNESUMMON = "Prefabs/Dialogs/RuneSummonDialog/RuneSummonPanel";

	[Header ("language")]
	public Text textTitle;
	public Text textFire;
	public Text textIce;
	public Text textNature;
	public Text textDarkness;
	public Text textYouHave;
	public Text textRunesplaced;
	public List<GameObject> tabPanel;
	public List<Sprite> spriteTabs;

	public GameObject contentRune;
	public GameObject contentRuneHad;
	public Text text_RunePlaced;
	public GameObject prefab_RuneItem;
	public GameObject prefab_RuneHad;
	public GameObject contentPanel;
	public ScrollRect scrollRect;

	public Text text_boostText;

	/// <summary>
	/// These are kept so tab clicks can rerun setData for the same building. bLevel is also the key
	/// into the COLOSSUS table.
	/// </summary>
	public int bID;
	public int bLevel;
	private Sfs2X.Entities.Data.ISFSArray data;
	/// <summary>
	/// This is true when placed runes already reach capacity. Row buttons read it at click time,
	/// not when the rows are built.
	/// </summary>
	private bool notEnoughCapacity = false;

	private HomeSceneController homeController {
        get { return HomeSceneController.instance; }
    }

    public void setData(int tabCurrent, int bID, int bLevel) {
		this.bID = bID;
		this.bLevel = bLevel;
		changeSpiteTab(tabCurrent);

		// Only the defense colossus id lists defense runes, and any other building id gets attack
		// runes.
		if(bID == (int)COLUSSUS_ID.DEF) {
			setCapacity(RuneClass.Defense);
			showRuneItem(tabCurrent, (int)RuneClass.Defense);
		} else {
			setCapacity(RuneClass.Attack);
			showRuneItem(tabCurrent, (int)RuneClass.Attack);
		}

		showGemPlayerHave();
		changeDesc(tabCurrent);
	}

	private void setLanguageDialog () {
		textTitle.text = new TitleRuneSummon().getText();
		textFire.text = new FireLanguage().getText();
		textIce.text = new IceLanguage().getText();
		textNature.text = new NatureLanguage().getText();
		textDarkness.text = new DarknessLanguage().getText ();
		textYouHave.text = new YouHaveLanguage ().getText ();
		textRunesplaced.text =  new RunesPlacedLanguage ().getText ();
	}
	/**
	 * Hiển thị số lượng đá của player - ở bottom
	 **/
	private void showGemPlayerHave() {
		Sfs2X.Entities.Data.ISFSObject gems = UserController.getUserGems(SmartFoxConnection.getMe());
		int imageCount = contentRuneHad.transform.childCount;
		for (int i = 0; i < imageCount; i++ ) {
			Destroy(contentRuneHad.transform.GetChild(i).gameObject);
		}

		List<string> keys = new List<string>();
		foreach (string key in gems.GetKeys()) {
			keys.Add(key);
		}
		// Keys are sorted so the gem counts appear in a fixed order on every rebuild.
		keys.Sort();

		foreach (string key in keys) {
			GameObject gemItem = Instantiate(prefab_RuneHad);
			new SetParentJob(gemItem.transform, contentRuneHad.transform).exe();
			gemItem.transform.localScale = Vector3.one;
			Sfs2X.Entities.Data.ISFSObject gem = RuntimeCenterData.GEM.GetSFSObject(key);
			string imageName = "Diamond-" + gem.GetUtfString("shape") + "-" + gem.GetUtfString("color");
			gemItem.transform.Find("Image").GetComponent<Image>().sprite = AtlasController.instance.runeAtlas.getSpriteByName(imageName);
			gemItem.transform.Find ("Text").GetComponent<Text>().text = string.Empty + gems.GetInt(key);
		}
	}

	/**
	 * Dựa vào tháp để lấy max capacity
	 * show số lượng rune có thể đính, & rune đã đính ở header panel
	 * **/
	private void setCapacity(RuneClass runeClass) {
		Sfs2X.Entities.Data.ISFSObject colossus = RuntimeCenterData.COLOSSUS.GetSFSObject(bLevel.ToString());
		int availRune = RuneManager.getAvailRunes(runeClass);
		int capacity = colossus.GetInt("capacity");
		// A full colossus blocks summoning, but only an overflow is shown in red. With capacity 5,
		// having 5 placed shows 5/5 in the normal color and still blocks, while having 6 shows a
		// red 6 over 5.
		notEnoughCapacity = (availRune >= capacity);
		if (availRune > capacity) {
			text_RunePlaced.text = "<color=red>" + availRune +  "</color>" + "/" + capacity;
		} else {
			text_RunePlaced.text = availRune + "/" + capacity;
		}
	}

	/**
	 *show runeItem kiểm tra có đủ đá hay không, và set màu nút
	 **/
	private void showRuneItem(int tabCurrent, int runeClass) {
		int index = -1;

		Sfs2X.Entities.Data.ISFSObject runeObjs = RuntimeCenterData.RUNE_LIST;
		string[] keys = runeObjs.GetKeys();
		Sfs2X.Entities.Data.ISFSObject runeData = null;

		for (int i = 1; i <= 3; i++)   {
			// Gem types are the tab number times 100 plus level 1 to 3, so tab 2 looks for 201,
			// 202 and 203.
			int gemType = tabCurrent * 100 + i;
			// Every catalog key is scanned once per level, so rows are grouped by gem level, and
			// within a level they follow the key order.
			for (int j = 0; j < keys.Length; j++) {
				runeData = runeObjs.GetSFSObject(keys[j]);

				if (runeData.GetInt("gem_type") == gemType
					&& runeData.GetInt(GameDefine.Rune.R_CLASS_INT) == runeClass) {

					// index counts matches across all three levels, so it always names the next
					// row slot. It stays at -1 when nothing matches.
					index++;
					int runeType = int.Parse(keys[j]);
					setDataRuneItem(index, runeClass, runeType, gemType, runeData);
				}
			}
		}
		// Rows beyond the last used slot are left over from a previous tab and are removed. When
		// index is -1, every row is removed.
		clearRuneItemNotUse(index);

	}

	private RuneItem getRuneItem(int index) {
		// index rises by one per match, so the pool grows by at most one row per call and keeps
		// its rows for later tab switches.
		if (contentRune.transform.childCount < index+1) {
			GameObject runeItem = Instantiate (prefab_RuneItem);
			new SetParentJob(runeItem.transform, contentRune.transform).exe();
			runeItem.transform.localScale = Vector3.one;
			return runeItem.GetComponent<RuneItem>();
		}
		return contentRune.transform.GetChild(index).GetComponent<RuneItem>();
	}

	private void setDataRuneItem(int index, int runeClass, int runeType, int gemType, Sfs2X.Entities.Data.ISFSObject runeData) {
		RuneItem runeItem = getRuneItem(index);
		runeItem.setData(runeType, gemType, runeData);
		int gemCost = runeData.GetInt("gem_cost");
		
		// Rows are reused across tab switches, so old listeners must be removed first. Otherwise
		// one click would also fire the rune the row showed before.
		runeItem.choose_button.onClick.RemoveAllListeners();
		runeItem.choose_button.onClick.AddListener(() => onBtnChooseRune(runeType, gemType, gemCost, this.notEnoughCapacity));
		
		// Only the first attack row is offered to the rune tutorial. When forceBuildRune_3 returns
		// true, horizontal scrolling is locked; otherwise it is turned back on.
		if (index == 0 && runeClass == (int)RuneClass.Attack) {
			if (TutorialFlowRuneController.Instance.forceBuildRune_3(runeItem.choose_button.gameObject, contentPanel)) {
				scrollRect.horizontal = false;
			} else {
				scrollRect.horizontal = true;
			}		
		}		
	}

	public void onBtnChooseRune(int runeType, int gemType, int gemCost, bool notEnoughCapacity = false) {
		SoundEffectController.spawn0(SoundType.Button);
		// Gems are checked before capacity, so a player who lacks both sees the gems notice.
		if (isEnougGem(gemType, gemCost)) {
			if (notEnoughCapacity) {
                new NotEnoughCapacityNotifycationAdapter().show();
			} else {
				// If a building is already summoning, no new request is sent. Instead the boost
				// dialog offers to finish that summon, priced by converting its remainTime times
				// 1000 to diamonds.
				BuildingV2 runeTower = homeController.getByState(BuildingState.SummoningRune);
				if(runeTower != null){
					int coin = GameUtils.exchangeMiliSecond2Diamond (runeTower.remainTime * 1000);
					RuneBoostOtherDialogAdapter adapter = new RuneBoostOtherDialogAdapter(runeTower, coin);
					InstantDialog.static_Show (adapter,OverlayCanvasController.getIns().transform);
				} else {
					homeController.clientSummonRune(runeType, gemType, bID);	
				}

				TutorialFlowRuneController.Instance.onCreatedSummonRune();
				closeDialog(this.gameObject);
			}
		} else {
            new NotEnoughGemsNotifycationAdapter().show();
		}
	}

	/**
	 * kiểm tra có đủ số lượng đá hay không
	 **/
	private bool isEnougGem(int gemType, int gemCost) {
		Sfs2X.Entities.Data.ISFSObject playerGem = UserController.getUserGems(SmartFoxConnection.getMe());
		// A gem type missing from the player's gems counts as not enough, even when the cost is 0.
		if(playerGem.ContainsKey(gemType.ToString()) && playerGem.GetInt(gemType.ToString()) >= gemCost) {
			return true;
		}
		return false;
	}

	/**
	 * Clear rune item không sử dụng
	 **/
	private void clearRuneItemNotUse(int startIndex) {
		int imageCount = contentRune.transform.childCount;
		// Children from position startIndex+1 onward are destroyed, starting from the end. With 7
		// children and startIndex 4, children 6 and 5 are destroyed and 5 rows remain.
		for (int i =imageCount; i > startIndex +1; i--) {
			Destroy(contentRune.transform.GetChild(i-1).gameObject);
		}
	}

	public void clickOn(GameObject go) {
		SoundEffectController.spawn0(SoundType.Button);
		if ("CloseButton".Equals(go.name)) {
			closeDialog(this.gameObject);
		} else if ("tabFire".Equals(go.name)) {
			setData(1, this.bID, bLevel);	
		} else if ("tabIce".Equals(go.name)) {
			setData(2, this.bID, bLevel);
		} else if ("tabNature".Equals(go.name)) {
			setData(3, this.bID, bLevel);
		} else if ("tabDarkness".Equals(go.name)) {
			setData(4, this.bID, bLevel);
		}
	}

	private void changeSpiteTab(int tab) {
		for(int i = 0; i< tabPanel.Count;i++) {
			// Tab numbers are 1-based while tabPanel is 0-based. spriteTabs[1] marks the selected
			// tab and spriteTabs[0] marks the others.
			if (tab == i + 1) {
				tabPanel[i].GetComponent<Image>().sprite = spriteTabs[1];
			} else {
				tabPanel[i].GetComponent<Image>().sprite = spriteTabs[0];
			}
		}	
	}

	private void changeDesc(int tab) {
		// Each tab number maps to one color's bonus text, and any other value leaves the previous
		// text in place.
		if (tab == 1) {
			text_boostText.text = new RedEmpowerAttackLanguage ().getText();
		} else if (tab == 2) {
			text_boostText.text = new BlueProtectShieldLanguage ().getText();
		} else if (tab == 3) {
			text_boostText.text = new GreenHealthLanguage ().getText();
		} else if (tab == 4) {
			text_boostText.text = new PurpleArmorLanguage ().getText();
		}
	}
		
	private void setText(Text component, int need, int have) {
		if(have < need) {
			component.text = "<color=red>" + need + "</color>";
		} else {
			component.text = "<color=white>" + need + "</color>";
		}	
	}
		
	public static void static_show(Transform parent, int buildingId, int buildingLevel, int defaultTab= 1) {
		GameObject objPrefab = Resources.Load<GameObject>(D_RUNESUMMON);
		GameObject obj = Instantiate(objPrefab);
		new SetParentJob(obj.transform, parent).exe();

		RuneSummonDialog dialog = obj.GetComponent<RuneSummonDialog>();
		// Captions are set only here, because setData runs again on every tab click and does not
		// touch them.
		dialog.setLanguageDialog();
		dialog.setData(defaultTab, buildingId, buildingLevel);
	}
}
