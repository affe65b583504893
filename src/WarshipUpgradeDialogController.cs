/*
 * Upgrade dialog data for a warship: troop capacity and experience rows, the blocking note, gold
 * and diamond costs, the preview path, build time, and the actions for the two buttons. The
 * building arrives through getBuilding rather than a constructor, and every getter reads it, so
 * getBuilding must be called first. getUpgradeCost and getInstantCost store the costs that
 * onClicked later compares with the player's gold and diamonds.
 */
using UnityEngine;

public class WarshipUpgradeDialogController : BaseUpgradeDialogAdapter {


	int upgradeCost;
	int instantCost;

	protected WarshipV2 b;

	public virtual void getBuilding(BuildingV2 b){
		this.b = b as WarshipV2;
	}

	public override string getInfoUpgrade0(){
		return new Left1WarShipInfo().getText();
	}

	public override string getInfoUpgrade1(){
		return "&u;";
	}

	public override string getInfoUpgrade2(){
		return b.getTroopCapacity(false).ToString();
	}

	public override string getInfoUpgrade3(){
		int extend = b.getGainTroopCapacity();
		// With no gain the extent is empty, so the dialog leaves that row's Extent text untouched.
		if(extend <=  0 ){ 
			return string.Empty;
		}
		return extend.ToString();
	}

	public override string getInfoUpgrade4(){
		return new NoteInfoEXP().getText();
	}

	public override string getInfoUpgrade5(){
		return "&x;";
	}

	public override string getInfoUpgrade6(){
		return string.Empty;
	}

	public override string getInfoUpgrade7(){
		int exp = b.getGainXP();
		if (exp > 0) {
			return exp.ToString();
		}
		return base.getInfoUpgrade3();
	}
		
	public override string getNote(){

		int maxLevel = BattleConstant.getInt("Max HQ Level");
		// nếu level của warship lớn hơn hoặc bằng max Level của nhà chính 
		// không cho nâng cấp 
		if (b.level - 1 >= maxLevel) {
			return new NoteMaxCastle().getText();
		}
			
		if (!BuildingManager.upgradable(b.id, b.level)) {
			return new NoteNeedCastle(b.requiredCastleLevel).getText();
		}
			
		return base.getNote();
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

		// Both parts are in diamonds, and their sum gets 10% off, rounded up: 30 + 45 = 75, times
		// 0.9 is 67.5, which becomes 68.
		instantCost = Mathf.CeilToInt((tCost + gCost)  * 0.9f);

		return instantCost.ToString();
	}

	public override string getPath(){

		int nextLevel = b.level + 1;
		int skin;

		// Skins change at next levels 4, 7 and 10. A warship at level 5 has next level 6 and so
		// uses skin 4.
		if (nextLevel >= 10) {
			skin = 10;
		} else if (nextLevel >= 7) {
			skin = 7;
		} else if (nextLevel >= 4) {
			skin = 4;
		} else {
			skin = 1;
		}

		return string.Format("Prefabs/Buildings/Warship/{0}/{1}/{2}", b.id, skin, "UI_" + "Warship");
	}

	public override string getTime(){
		// buildTime is in milliseconds and is turned into seconds for formatting.
		return GameUtils.formatDateTime (b.buildTime / 1000f, false);
	}

	public override void onClicked(Type type){
		if (type == Type.Upgrade) {
			// While a command is still on its way to the server, a notice is shown and nothing
			// else happens.
			if (HomeSceneController.instance.isSendingCommand2Server()){
				new BuildingSendFinishUpgradeTracking().tracking();
				new BuildingSendingFinishNotificationAdapter().show();
				return;
			}

			if (HomeSceneController.instance.isBuildersAreBusy()){
				BuildingV2 bm =  HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime();
				// remainTime is multiplied by 1000 as a long, which treats it as seconds before
				// converting it to diamonds.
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
				BuildingInstantDialogAdapter adapter = new BuildingInstantDialogAdapter(b, instantCost);
				InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
			}
		}
	}
}
