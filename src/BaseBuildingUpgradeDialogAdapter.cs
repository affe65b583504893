/*
 * Feeds the upgrade dialog for building b. Info rows are built on first read as flat groups of
 * four strings, with the experience row appended after the kind's rows. getUpgradeCost and
 * getInstantCost keep their results in fields that onClicked relies on, so both must be read
 * before a button is handled; until then each is zero.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Upgrade dialog content of a building kind: the rows the kind adds (name, icon, the value now and
/// what the next level adds), then the experience row; the next level's title, costs, time and
/// picture; and the two buttons routed as the wheat field's and academy's adapters route them.
/// </summary>
public class BaseBuildingUpgradeDialogAdapter : BaseUpgradeDialogAdapter {
	protected BuildingV2 b;
	private int upgradeCost;
	private int instantCost;
	/// <summary>
	/// Four strings a row: name, icon, current value, gain; null until info first runs.
	/// </summary>
	private List<string> infos;

	public BaseBuildingUpgradeDialogAdapter(BuildingV2 b) {
		this.b = b;
	}

	/// <summary>Adds the kind's rows through addInfo.</summary>
	protected virtual void addInfos() {
	}

	/// <summary>
	/// A gain of zero or less is stored empty, so no increase shows: value 500 with gain 0 gives
	/// "500" and "".
	/// </summary>
	protected void addInfo(string name, string icon, int value, int gain) {
		infos.Add(name);
		infos.Add(icon);
		infos.Add(value.ToString());
		infos.Add(gain > 0 ? gain.ToString() : string.Empty);
	}

	/// <summary>
	/// Filled once, on the first read; with two kind rows, those take slots 0-7 and experience
	/// takes 8-11, so slot 12 or later reads empty.
	/// </summary>
	private string info(int i) {
		if (infos == null) {
			infos = new List<string>();
			addInfos();
			int exp = b.getGainXP();
			infos.AddRange(new string[] { new NoteInfoEXP().getText(), "&x;", string.Empty, exp > 0 ? exp.ToString() : string.Empty });
		}
		return i < infos.Count ? infos[i] : string.Empty;
	}

	public override string getInfoUpgrade0() { return info(0); }
	public override string getInfoUpgrade1() { return info(1); }
	public override string getInfoUpgrade2() { return info(2); }
	public override string getInfoUpgrade3() { return info(3); }
	public override string getInfoUpgrade4() { return info(4); }
	public override string getInfoUpgrade5() { return info(5); }
	public override string getInfoUpgrade6() { return info(6); }
	public override string getInfoUpgrade7() { return info(7); }
	public override string getInfoUpgrade8() { return info(8); }
	public override string getInfoUpgrade9() { return info(9); }
	public override string getInfoUpgrade10() { return info(10); }
	public override string getInfoUpgrade11() { return info(11); }
	public override string getInfoUpgrade12() { return info(12); }
	public override string getInfoUpgrade13() { return info(13); }
	public override string getInfoUpgrade14() { return info(14); }
	public override string getInfoUpgrade15() { return info(15); }
	public override string getInfoUpgrade16() { return info(16); }
	public override string getInfoUpgrade17() { return info(17); }
	public override string getInfoUpgrade18() { return info(18); }
	public override string getInfoUpgrade19() { return info(19); }

	public override string getNote() {
		// Level 11 against a Max HQ Level of 10 gives the max-level note, before the castle
		// requirement is checked.
		if (b.level - 1 >= BattleConstant.getInt("Max HQ Level")) {
			return new NoteMaxCastle().getText();
		}
		if (!BuildingManager.upgradable(b.id, b.level)) {
			return new NoteNeedCastle(b.requiredCastleLevel).getText();
		}
		return base.getNote();
	}

	public override string getTitle() {
		return new TitleUpgradeBuilding(BuildingManager.getBuildingName(b.id, b.type), b.level + 1).getText();
	}

	public override string getUpgradeCost() {
		// Kept for onClicked's gold check; a cost above the gold held shows in red.
		upgradeCost = b.upgradeCost;
		if (SmartFoxConnection.isEnoughGold(upgradeCost)) {
			return upgradeCost.ToString();
		}
		return string.Format("<color=red>{0}</color>", upgradeCost.ToString());
	}

	public override string getInstantCost() {
		int t = GameUtils.exchangeMiliSecond2Diamond(b.buildTime);
		int g = GameUtils.exchangeRes2Diamond(ResourceType.gold, b.upgradeCost);
		// Diamonds for the time plus diamonds for the gold, less 10%, rounded up: 40 + 60 gives
		// 90, and 41 + 60 gives 91 from 90.9. The result is kept for onClicked.
		instantCost = Mathf.CeilToInt((t + g) * 0.9f);
		return instantCost.ToString();
	}

	/// <summary>The picture of the next level, from the folder its model is in.</summary>
	public override string getPath() {
		string typeName = BuildingManager.getBuildingTypeName(b.type);
		string extent = BuildingManager.getPathOfBuilding(b.level + 1, b.type, b.id);
		return "Prefabs/Buildings/" + typeName + "/" + (string.IsNullOrEmpty(extent) ? string.Empty : extent + "/") + "UI_" + typeName;
	}

	public override string getTime() {
		return GameUtils.formatDateTime(b.buildTime / 1000f);
	}

	public override void onClicked(BaseUpgradeDialogAdapter.Type type) {
		HomeSceneController home = HomeSceneController.instance;
		Transform overlay = OverlayCanvasController.getIns().transform;
		// Checked in order: a command still being sent, busy builders (offer to boost the upgrade
		// ending soonest), too little gold, and only then the upgrade itself.
		if (type == BaseUpgradeDialogAdapter.Type.Upgrade) {
			if (home.isSendingCommand2Server()) {
				new BuildingSendFinishUpgradeTracking().tracking();
				new BuildingSendingFinishNotificationAdapter().show();
			} else if (home.isBuildersAreBusy()) {
				BuildingV2 other = home.getBuildingUpgradingHaveSmallestRemainTime();
				InstantDialog.static_Show(new BuildingBoostOtherDialog(GameUtils.exchangeMiliSecond2Diamond(other.remainTime * 1000L), other), overlay);
			} else if (!SmartFoxConnection.isEnoughGold(upgradeCost)) {
				// Diamonds buy only the shortfall: a cost of 1200 with 1000 gold asks for 200.
				SpendDiamondDialog.static_Show(new UpgradeBuildingSpendDiamondDialogAdapter(b.id, upgradeCost - SmartFoxConnection.gold), overlay);
			} else {
				home.clientUpgradeBuilding(b.id);
			}
		} else if (type == BaseUpgradeDialogAdapter.Type.Instant) {
			if (!SmartFoxConnection.isEnoughDiamond(instantCost)) {
				GetMoreDiamondDialog.static_show(overlay);
			} else {
				InstantDialog.static_Show(new BuildingInstantDialogAdapter(b, instantCost), overlay);
			}
		}
	}
}
