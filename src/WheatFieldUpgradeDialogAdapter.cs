/*
 * Upgrade dialog data for a wheat field: food per hour, storage and experience rows, the title,
 * the blocking note, gold and diamond costs, a fixed preview, and the button actions. The building
 * is passed to the constructor. getUpgradeCost and getInstantCost store the costs that onClicked
 * uses. The dialog calls them only when getNote returns an empty note; otherwise both costs stay
 * 0.
 */
using UnityEngine;

public class WheatFieldUpgradeDialogAdapter : BaseUpgradeDialogAdapter {

	WheatfieldV2 b;
	int upgradeCost;
	int instantCost;

	public WheatFieldUpgradeDialogAdapter(BuildingV2 b){
		// A building that is not a WheatfieldV2 leaves b null, and every getter below then throws
		// a NullReferenceException.
		this.b = b as WheatfieldV2;
	}


	public override string getInfoUpgrade0(){
		return new Left1Wheat_FieldInfo().getText();
	}

	public override string getInfoUpgrade1(){
		return "&b;";
	}
		
	public override string getInfoUpgrade2(){
		return b.getFoodPerHour(false).ToString();
	}
		
	public override string getInfoUpgrade3(){
		int extend = b.getGainFoodPerHour();
		// When there is no gain, this falls back to the base class value for the column instead of
		// returning an empty string.
		if(extend <=  0 ){ 
			return base.getInfoUpgrade3();
		}
		return extend.ToString();
	}
		
	public override string getInfoUpgrade4(){
		return new Left2WheatFieldInfo().getText();
	}
		
	public override string getInfoUpgrade5(){
		return "&b;";
	}
		
	public override string getInfoUpgrade6(){
		return b.getHoldMax(false).ToString();
	}
		
	public override string getInfoUpgrade7(){
		int extend = b.getGainHoldMax();
		if(extend <=  0 ){ 
			return base.getInfoUpgrade3();
		}
		return extend.ToString();
	}
		
	public override string getInfoUpgrade8(){
		return new NoteInfoEXP().getText();
	}
		
	public override string getInfoUpgrade9(){
		return "&x;";
	}
		
	public override string getInfoUpgrade10(){
		return string.Empty;
	}
		
	public override string getInfoUpgrade11(){
		int exp = b.getGainXP();
		if (exp > 0) {
			return exp.ToString();
		}
		return base.getInfoUpgrade3();
	}

	public override string getNote(){

		int maxLevel = BattleConstant.getInt("Max HQ Level");
		// nếu level của wheat lớn hơn hoặc bằng max Level của nhà chính 
		// không cho nâng cấp 
		if (b.level - 1 >= maxLevel) {
			return new NoteMaxCastle().getText();
		}

		if (!BuildingManager.upgradable(b.id, b.level)) {
			return new NoteNeedCastle(b.requiredCastleLevel).getText();
		}

		return base.getNote();
	}

	public override string getTitle(){
		// Level 0 means the field is not built yet, so the title asks to build it to level 1.
		if (b.level == 0) {
			return new TitleBuildWheatField().getText();
		}
		return new TitleUpgradeWheatField(b.level+1).getText();
	}

	public override string getUpgradeCost(){
		upgradeCost =  b.upgradeCost;

		if (SmartFoxConnection.isEnoughGold(upgradeCost)){
			return upgradeCost.ToString();
		}
			
		return string.Format("<color=red>{0}</color>",upgradeCost.ToString());
	}

	public override string getInstantCost(){
		int tCost = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
		int gCost = GameUtils.exchangeRes2Diamond (ResourceType.gold, b.upgradeCost);

		// Diamonds for the build time plus diamonds for the gold, with 10% off and rounded up: 20
		// + 11 = 31, times 0.9 is 27.9, which becomes 28.
		instantCost = Mathf.CeilToInt((tCost + gCost)  * 0.9f);

		return instantCost.ToString();
	}

	public override string getPath(){
		// Always uses skin 1, whatever the level.
		return string.Format("Prefabs/Buildings/Wheatfield/{0}/{1}",1,"UI_" + "Wheatfield");
	}

	public override string getTime(){
		return GameUtils.formatDateTime (b.buildTime / 1000f, false);
	}

	/// <summary>
	/// The result is non-zero for any level of 0 or more, so the dialog always runs the stalk
	/// animation. At level 2 it shows stalks 1 to 3.
	/// </summary>
	public override int playAnimWheatField(){
		return b.level+1;
	}

	public override void onClicked(Type type){
		if (type == Type.Upgrade) {
			
			// While a command is still on its way to the server, a notice is shown and the upgrade
			// stops there.
			if (HomeSceneController.instance.isSendingCommand2Server()){
				new BuildingSendFinishUpgradeTracking().tracking();
				new BuildingSendingFinishNotificationAdapter().show();
				return;
			}
			
			if (HomeSceneController.instance.isBuildersAreBusy()){
				BuildingV2 bm =  HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
				int bmCosst = GameUtils.exchangeMiliSecond2Diamond(bm.remainTime * 1000L); 
				BuildingBoostOtherDialog dd = new BuildingBoostOtherDialog(bmCosst, bm);
				InstantDialog.static_Show(dd, OverlayCanvasController.getIns().transform);
			}else if (!SmartFoxConnection.isEnoughGold(upgradeCost)){
				UpgradeBuildingSpendDiamondDialogAdapter adapter = 
					new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
			} else {
				HomeSceneController.instance.clientUpgradeBuilding(b.id);
			}
				
		}else if(type == Type.Instant){
			if (!SmartFoxConnection.isEnoughDiamond(instantCost)){
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
			}else{
				// instantCost holds the value from the last getInstantCost call, which is the
				// value the dialog displayed.
				BuildingInstantDialogAdapter adapter = new BuildingInstantDialogAdapter(b, instantCost);
				InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
			}
		}
	}


}
