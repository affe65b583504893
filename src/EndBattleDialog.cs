/*
 * Shows the end-of-battle result panel. OnEnable resets game speed, copies the adapter's reward,
 * sets up the HUDs, buttons and labels, sorts the reward into an unlock type, lays out the
 * casualty and reward rows, and sends a casualty tracking event. When the player continues, an
 * end-battle video ad is requested. Then, depending on unlockType, either the battle scene closes
 * or a hero, spell, unit or chest panel is spawned beside the dialog. After that the dialog
 * destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using DragonFanpageController;

public class EndBattleDialog : MonoBehaviour {
	[Header("Chỉ dùng để quản lý tắt mở cho đúng.")]
	public GameObject foodHUD;
	public GameObject goldHUD;
	public GameObject holygrailHUD;
	public GameObject turnHUD;

	[Header("Button")]
	public Button confirmBtn;
	public Button continueBtn;
	public Button quitBtn;

	[Header("Prefabricate")]
	public string prefab_UnlockHeroPath;
	public string prefab_UnlockUnitPath;
	public string prefab_UnlockSpellPath;

	/// <summary>
	/// Chest data for the open-chest panel. spawnRewardBattle fills it, either from the chest table
	/// by id or from a JSON copy of the material and gem rewards.
	/// </summary>
	ISFSObject chest;

	[Header("Cache lại để tính toán.")]
	public RectTransform rectTransform;
	public ISFSObject reward;
	public BattleUnlockType unlockType;
	public GameObject itemPanel;
	public GameObject contentReward;
	public GameObject contentCasualty;
	public GameObject prefab_OpenChest;
	public Image resultImage;
	public GameObject fireWork;

	[Header("Sprite Reward")]
	public Sprite coinSpr;
	public Sprite breadSpr;
	public Sprite powerStoneSpr;
	public Sprite diamondSpr;
	public Sprite ticketSpr;
	public Sprite scrollSpr;
	public Sprite chestSpr;
	public Sprite holygrailSpr;
	public Sprite vp;

	[Header("Text Language")]
	public Text rewardText;
	public Text casualtyText;
	public Text buttonText;
	public Text turnText;

	[Header("Text")]
	public Text turn;

	public BattleTurnController battleController{
		get{return BattleTurnController.getIns();}
	}

	public IBattleAdapter battleAdapter{
		get{return battleController.battleDataAdapter;}
	}

	void setActiveHUD(){
		foodHUD.SetActive(false);
		goldHUD.SetActive(false);
		// Food and gold HUDs are always hidden; the holy grail and turn HUDs follow flags on the
		// adapter.
		holygrailHUD.SetActive(battleAdapter.holygrailHUDActive);
		turnHUD.gameObject.SetActive(battleAdapter.turnHUDActive);
	}

	void setActiveButtons(){
		// A reward that holds a holy grail entry swaps the single confirm button for the continue
		// and quit pair.
		if(reward != null && reward.ContainsKey(ResourceType.holygrail.ToString())){
			confirmBtn.gameObject.SetActive(false);
			continueBtn.gameObject.SetActive(true);
			quitBtn.gameObject.SetActive(true);
		}
		else{
			confirmBtn.gameObject.SetActive(true);
			continueBtn.gameObject.SetActive(false);
			quitBtn.gameObject.SetActive(false);
		}
	}

	void setLanguage4Dialog(){
		rewardText.text = new RewardLanguage().getText();
		casualtyText.text = new CasualtiesLanguage().getText();
		buttonText.text = new ContinueLanguage().getText();
		turnText.text = new TurnSingleArenaLanguage().getText();
	}

	public void OnEnable(){
		// gameSpeedVal is the multiplier TimeScaleSetting applies to Time.timeScale, so 1 returns
		// the battle to normal speed.
		battleController.gameSpeedVal = 1f;
		reward = battleAdapter.reward;
		GetComponent<Animator>().enabled = true;
		setActiveHUD();
		setActiveButtons();
		setLanguage4Dialog();
		// Keys are tested in priority order, and the first match decides; for example, a reward
		// holding both a spell and a hero counts as a spell unlock.
		if(reward == null){
			unlockType = BattleUnlockType.None;
		}
		else if(reward.ContainsKey(ResourceType.spell.ToString())){
			unlockType = BattleUnlockType.UnlockSpell;
		}
		else if(reward.ContainsKey(ResourceType.hero.ToString())){
			unlockType = BattleUnlockType.UnlockHero;
		}
		else if(reward.ContainsKey(ResourceType.unit.ToString())){
			unlockType = BattleUnlockType.UnlockUnit;
		}
		else if(reward.ContainsKey(ResourceType.chest.ToString())){
			unlockType = BattleUnlockType.UnlockChest;
		}
		else {
			unlockType = BattleUnlockType.None;
		}
		// layout must run after this classification, because ShowLose resets unlockType to None
		// and spawnRewardBattle can switch it to UnlockChest.
		layout();
		tracking();
	}

	void tracking(){
		ReinforcementTracking action = new ReinforcementTracking(battleController.myCasualty);
		action.tracking();
	}

	public void continueClicked(){
		// The ad placement name carries the outcome; retreat is checked before win, so a retreat
		// is reported as a retreat even when isWin is set.
		if (battleController.isRetreat) {
			AdmobController.instance.showEndBattleVideoAds ("end_battle_ads_result_retreat");
		} else if (battleController.isWin) {
			AdmobController.instance.showEndBattleVideoAds ("end_battle_ads_result_win");
		} else {
			AdmobController.instance.showEndBattleVideoAds ("end_battle_ads_result_lose");
		}

		// None closes the battle scene directly; each unlock panel is given comebackScene = 1
		// instead.
		if(unlockType==BattleUnlockType.None){
			battleController.closeBattleScene();
		}
		else if(unlockType==BattleUnlockType.UnlockHero){
			showUnlockHero();
		}
		else if(unlockType==BattleUnlockType.UnlockSpell){
			showUnlockSpell();
		}
		else if(unlockType==BattleUnlockType.UnlockUnit){
			showUnlockUnit();
		}
		else if(unlockType==BattleUnlockType.UnlockChest){
			showUnlockChest();
		}
		// The dialog is destroyed on every path, after any unlock panel has been attached to its
		// parent.
		Destroy(gameObject);
	}

	void showUnlockChest(){
		OpenChestController unlockUnit = Instantiate (prefab_OpenChest).GetComponent<OpenChestController>();
		// The panel is parented to the dialog's parent, not to the dialog, so it is not removed
		// with the dialog by the Destroy that follows.
		new SetParentJob(unlockUnit.transform, this.gameObject.transform.parent, false, false).exe ();

		unlockUnit.SetData (chest);
		unlockUnit.comebackScene = 1;
		Destroy(gameObject);
	}

	void showUnlockSpell(){
		int soldierId = reward.GetInt (ResourceType.spell.ToString ());
		// Multiplication happens before string concatenation, so spell id 3 gives the path prefix
		// followed by "300/UnlockSpell".
		GameObject unlockUnitObj = spawnUnlockPanel (prefab_UnlockSpellPath + soldierId * 100+"/UnlockSpell");
		UnlockSpellController unlockUnit = unlockUnitObj.GetComponent<UnlockSpellController> ();
		unlockUnit.setData (soldierId);
		unlockUnit.comebackScene = 1;
	}

	void showUnlockUnit(){
		GameObject unlockUnitObj = spawnUnlockPanel (prefab_UnlockUnitPath);
		int unitId = reward.GetInt (ResourceType.unit.ToString ());
		UnlockUnitController unlockUnit = unlockUnitObj.GetComponent<UnlockUnitController> ();
		unlockUnit.setData(unitId);
		unlockUnit.comebackScene = 1;
	}

	void showUnlockHero(){
		GameObject unlockHeroObj = spawnUnlockPanel (prefab_UnlockHeroPath);
		int heroId = reward.GetInt (ResourceType.hero.ToString ());
		UnlockHeroController unlockHero = unlockHeroObj.GetComponent<UnlockHeroController> ();
		unlockHero.setData(heroId);
		unlockHero.comebackScene = 1;
	}

	GameObject spawnUnlockPanel(string path){
		GameObject itemTemplate = Resources.Load<GameObject> (path);
		GameObject heroObj = Instantiate (itemTemplate);
		// Unlock panels are placed under the parent of rectTransform, beside the dialog rather
		// than inside it.
		new SetParentJob(heroObj.transform, rectTransform.parent, false, false).exe ();
		return heroObj;
	}

	void layout(){
		showCasualty();
		showResult();
	}

	void showCasualty(){
		// myCasualty maps unit ids, stored as string keys, to loss counts; int.Parse throws on a
		// non-numeric key. Each entry becomes one row with the head sprite for that unit's type.
		foreach(string key in battleController.myCasualty.GetKeys()){
			int unitId = int.Parse(key);
			int value = battleController.myCasualty.GetInt(key);
			int type = UnitManager.getType(unitId);
			Sprite icon = HQUnlockAtlas.getHeadSprite(type);
			spawnCasualty(icon, value);
		}
	}

    void showResult()
    {
        if (battleController.isWin)
        {
            ShowWin();
        }
        else
        {
            ShowLose();
        }
    }

	void ShowLose()
	{
		unlockType = BattleUnlockType.None;
		// A loss stores 0 as the won land id and shows the "none" text in the reward area instead
		// of item rows.
		PreferenceManager.saveLandIdWin(0);
		resultImage.sprite = BattleResourceController.instance.youLose;
		spawnText(this.contentReward.transform, new NoneLanguage().getText());
	}

	void ShowWin()
	{
		resultImage.sprite = BattleResourceController.instance.youWin;
		fireWork.SetActive(true);
		// On a win with a null reward, only the banner and fireworks are shown.
		if (reward != null) {
			BattleRewardParser battlereward = new BattleRewardParser(battleController.battleDataAdapter.battleData, battleController.battleDataAdapter.isReplayBattle);
			// When the parser reports a shield during a replay, one protected-by-shield message
			// replaces all reward rows.
			if (battlereward.hasShield && battleController.battleDataAdapter.isReplayBattle) {
				spawnText(this.contentReward.transform, new ProtectedByShieldLanguage().getText());
			} else {
				spawnRewardBattle (battlereward);
			}
		}
	}

	void spawnRewardBattle(BattleRewardParser battlereward) {

		// Each resource gets a row only when its amount is positive; gold also passes its boost as
		// the row's bonus.
		if(battlereward.gold>0){
			spawnReward(coinSpr, battlereward.gold, battlereward.goldBoost);
		}
		if(battlereward.diamond>0)
		{
			spawnReward(diamondSpr, battlereward.diamond);
		}
		if(battlereward.powerstone>0)
		{
			spawnReward(powerStoneSpr, battlereward.powerstone);
		}
		if(battlereward.ticket>0)
		{
			spawnReward(ticketSpr, battlereward.ticket);
		}
		if(battlereward.scroll>0)
		{
			spawnReward(scrollSpr, battlereward.scroll);
		}
		// Holy grail and chest amounts are read from the raw reward object; the other amounts come
		// from the parser.
		if(reward.ContainsKey(ResourceType.holygrail.ToString()))
		{
			spawnReward(holygrailSpr, reward.GetInt(ResourceType.holygrail.ToString()));
		}
		if(battlereward.vp>0)
		{
			spawnReward(vp, battlereward.vp);
		}

		if(reward .ContainsKey(ResourceType.chest.ToString()))
		{
			int chestId = reward.GetInt(ResourceType.chest.ToString());
			chest = RuntimeCenterData.CHEST.GetSFSObject(chestId.ToString());
			spawnReward(chestSpr, 1);
		}

		// Materials and gems are bundled into one object. If either exists, a copy made through
		// JSON becomes the chest data, replacing any chest set just above, and unlockType becomes
		// UnlockChest. A second chest row is also shown.
		ISFSObject sfsObj = SFSObject.NewInstance ();
		if (battlereward.materials.GetKeys ().Length > 0) {
			sfsObj.PutSFSObject (ResourceType.materials.ToString (), reward.GetSFSObject (ResourceType.materials.ToString ()));
		}
		if (battlereward.gems.GetKeys ().Length > 0) {
			sfsObj.PutSFSObject (ResourceType.gems.ToString (), reward.GetSFSObject (ResourceType.gems.ToString ()));
		}
		if (sfsObj.GetKeys ().Length > 0) {
			chest = SFSObject.NewFromJsonData (sfsObj.ToJson ());
			unlockType = BattleUnlockType.UnlockChest;
			spawnReward (chestSpr, 1);
		}
	}

	void spawnReward(Sprite icon, int value, int bonus = 0){
		// A zero or negative value adds no row.
		if(value>0){
			GameObject itemPanelObj = Instantiate(itemPanel);
			new SetParentJob(itemPanelObj.transform, contentReward.transform, false, false).exe ();
			itemPanelObj.GetComponent<Image>().sprite = icon;
			itemPanelObj.transform.localScale = Vector3.one;
			// The row's first child must carry a ResultController; without one, the row shows only
			// its icon.
			ResultController result = itemPanelObj.transform.GetChild(0).GetComponent<ResultController>();
			if(result == null){
				return;
			}
			result.setMaxValue(value);
			result.setBonusValue(bonus);
		}
	}

	void spawnText(Transform parent, string text){
		GameObject itemPanelObj = Instantiate(this.itemPanel);
		new SetParentJob(itemPanelObj.transform, parent, false, false).exe ();
		itemPanelObj.transform.localScale = Vector3.one;
		// The reward row prefab is reused as a text line: child 0 (the counter) is removed, the
		// background image and child 1 are hidden, and child 2's Text shows the message.
		Destroy(itemPanelObj.transform.GetChild(0).gameObject);

		itemPanelObj.GetComponent<Image>().enabled = false;
		itemPanelObj.transform.GetChild(1).gameObject.SetActive(false);

		itemPanelObj.transform.GetChild(2).gameObject.SetActive(true);
		itemPanelObj.transform.GetChild(2).GetComponent<Text>().text = text;
	}

	void spawnCasualty(Sprite icon, int value){
		GameObject itemPanelObj = Instantiate(itemPanel);
		new SetParentJob(itemPanelObj.transform, contentCasualty.transform, false, false).exe ();
		itemPanelObj.GetComponent<Image>().sprite = icon;
		itemPanelObj.transform.localScale = Vector3.one;
		
		ResultController result = itemPanelObj.transform.GetChild(0).GetComponent<ResultController>();
		if(result == null){
			return;
		}
		result.setMaxValue(value);
		// Casualty rows never show a bonus, so it is set to zero.
		result.setBonusValue(0);
	}
}
