/*
 * Builds the reinforcement panel for one army type from ReinforcementController's casualties and
 * that army type's reinforcement queue. Queuing a unit, removing one and boosting each change the
 * queue and then call updateUnitPriceCaculator. That method rebuilds both lists and the gold total
 * from the start. Update refreshes the boost time and its diamond price every frame. It needs
 * boost, which is null until setData runs.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The reinforcement of one army type: its casualties, each queued one by one or all together
/// (gold short → spend diamonds), and its queue, where a unit can be taken out or the whole queue
/// rushed with diamonds. The gold of the units queued one by one goes to the server on close.
/// </summary>
public class ReinForceDialog : BaseDialog {
	public const string PREFAB = "Prefabs/Dialogs/ReinforceDialog/ReinforcePanel";

	public Text title;
	public Transform casualtyContent;
	public GameObject prefab_CasualtyItem;
	public Transform queueContent;
	public GameObject prefab_QueueItem;
	public Text text_TotalGold;
	public Text text_Time;
	public Text text_BoostCost;

	private ArmyType armyType;
	private BaseReinforcement queue;
	private UnitPriceCalculator calculator;
	private ReinforcementBoostCalculator boost;

	/// <summary>
	/// Creates the panel under parent, fills it for armyType and returns it to the caller.
	/// </summary>
	public static ReinForceDialog static_show(Transform parent, ArmyType armyType) {
		GameObject go = ResourceManager.createGameObject(PREFAB);
		new SetParentJob(go.transform, parent, false, false).exe();
		ReinForceDialog dialog = go.GetComponent<ReinForceDialog>();
		dialog.setData(armyType);
		return dialog;
	}

	public void setData(ArmyType armyType) {
		this.armyType = armyType;
		title.text = new CasualtiesLanguage().getText();
		queue = ReinforcementController.instance.reinforceList.getReinforcementQueue(armyType);
		boost = new ReinforcementBoostCalculator(armyType);
		updateUnitPriceCaculator();
	}

	/// <summary>
	/// Prices the casualties left and lists them and the queue again.
	/// </summary>
	public void updateUnitPriceCaculator() {
		// A new calculator is made on every refresh, and reinforceAll reads its units and gold
		// figures, so they match the last listing.
		calculator = new UnitPriceCalculator(armyType);
		text_TotalGold.text = GameUtils.formatNumber(calculator.getTotalGolds());
		clear(casualtyContent);
		ISFSObject casualties = ReinforcementController.instance.casualties.getCasuatlyByArmyType(armyType);
		foreach (string key in casualties.GetKeys()) {
			int unitType = int.Parse(key);
			// Casualties already in the queue are not offered again. With 5 dead of a type and 2
			// of them queued, the row shows 3x. With 2 dead and 2 queued, no row is shown.
			int left = casualties.GetInt(key) - queue.countUnitInQueue(unitType);
			if (left <= 0) {
				continue;
			}
			Transform item = spawn(prefab_CasualtyItem, casualtyContent, unitType);
			item.Find("Count").GetComponent<Text>().text = left + "x";
			int cost = UnitManager.instance.getTrainCostUnitType(unitType);
			item.Find("Cost").GetComponent<Text>().text = GameUtils.formatNumber(cost);
			Button button = item.GetComponent<Button>();
			// The row's button is disabled when the player's gold can't pay for one unit of that
			// type.
			button.interactable = SmartFoxConnection.isEnoughGold(cost);
			// unitType is declared inside the loop body, so each listener keeps its own type.
			button.onClick.AddListener(() => onBtnAddUnit(unitType));
		}
		clear(queueContent);
		// A new list is built from the queue, so the unit in training can be put first without
		// changing the queue's own list.
		List<ReinforcementObject> queued = new List<ReinforcementObject>(queue.queue);
		if (queue.currentReinforcement != null) {
			queued.Insert(0, queue.currentReinforcement);
		}
		foreach (ReinforcementObject unit in queued) {
			spawn(prefab_QueueItem, queueContent, unit.unitTypeId).GetComponent<Button>().onClick.AddListener(() => onBtnRemoveUnit(unit));
		}
	}

	private static void clear(Transform content) {
		for (int i = content.childCount - 1; i >= 0; i--) {
			// Destroy takes effect at the end of the frame, so the old rows stay under content
			// next to the new ones until then.
			Destroy(content.GetChild(i).gameObject);
		}
	}

	private static Transform spawn(GameObject prefab, Transform content, int unitType) {
		GameObject go = Instantiate(prefab);
		new SetParentJob(go.transform, content, false, false).exe();
		go.name = unitType.ToString();
		go.transform.Find("Head").GetComponent<Image>().sprite = AtlasController.instance.hqUnlockAtlas.getHead(unitType);
		return go.transform;
	}

	void Update() {
		boost.update();
		// The boost time is in milliseconds and is divided by 1000, so 90000 reaches
		// formatDateTime as 90.
		text_Time.text = GameUtils.formatDateTime(boost.getTime() / 1000f);
		text_BoostCost.text = boost.getDiamonds().ToString();
	}

	public void onBtnAddUnit(int unitType) {
		SoundEffectController.spawn0(SoundType.Button);
		queue.addQueue(ReinforcementObject.NewInstance(unitType, true));
		updateUnitPriceCaculator();
	}

	public void onBtnRemoveUnit(ReinforcementObject unit) {
		SoundEffectController.spawn0(SoundType.Button2);
		queue.removeReinforceInClientQueue(unit);
		updateUnitPriceCaculator();
	}

	public void clickOn(GameObject go) {
		SoundEffectController.spawn0(SoundType.Button);
		if ("CloseButton".Equals(go.name)) {
			queue.checkSendToServer();
			closeDialog(gameObject);
		} else if ("ReinforceAllButton".Equals(go.name)) {
			reinforceAll();
		} else if ("BoostButton".Equals(go.name)) {
			int diamonds = boost.getDiamonds();
			// A price of zero or less leaves the queue as it is.
			if (diamonds <= 0) {
				return;
			}
			// When diamonds are short, the get-more-diamonds dialog opens instead of boosting.
			if (!SmartFoxConnection.isEnoughDiamond(diamonds)) {
				GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
				return;
			}
			queue.boostQueue(diamonds);
			updateUnitPriceCaculator();
		}
	}

	private void reinforceAll() {
		// No units priced means there is nothing to reinforce.
		if (calculator.units.Count == 0) {
			return;
		}
		// When gold is short, the spend-diamond dialog gets an adapter holding the units, the
		// queue, the calculator and this dialog. Otherwise the units are reinforced at once for
		// the gold fee and 0 diamonds, and the lists are rebuilt.
		if (calculator.getMissingGold() > 0) {
			SpendDiamondDialog.static_Show(new ReinforceAllSpendDiamond(calculator.units, queue, calculator, this), OverlayCanvasController.getIns().transform);
		} else {
			queue.reinforceAll(calculator.units, calculator.getGoldFee(), 0);
			updateUnitPriceCaculator();
		}
	}
}
