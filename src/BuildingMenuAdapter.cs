/*
 * Decides from a building's kind and state which buttons its selection menu shows, and turns a
 * pressed button's name into a dialog or a server request. getButtons builds the list of names,
 * and onClicked receives one of those names back and dispatches on it. Subclasses extend the list
 * and override getInfoAdapter to choose what the info dialog shows.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What the menu of a selected building offers, by the building's kind and state: a building being
/// upgraded can be boosted or cancelled, any other with an upgrade adapter in
/// BuildingUpgradeDialogResolver (every kind but the plain BuildingV2 ones: the rune towers, the
/// elite temple) can be upgraded; each kind adds its own action.
/// </summary>
public class BuildingMenuAdapter {
	protected BuildingV2 b;

	public BuildingMenuAdapter(BuildingV2 b) {
		this.b = b;
	}

	public virtual List<string> getButtons() {
		List<string> buttons = new List<string>();
		if (b.buildingState == BuildingState.UpgradingBuilding) {
			buttons.Add("BoostButton");
			buttons.Add("CancelButton");
		} else if (b.GetType() != typeof(BuildingV2)) {
			buttons.Add("UpgradeButton");
		}
		// The kind's buttons come after the state buttons, so an upgrading barrack lists Boost,
		// Cancel, Troop and Hero. Kinds without a case here add nothing.
		switch (b.type) {
			case (int)BuildingType.GOLDMINE:
			case (int)BuildingType.WHEATFIELD:
				buttons.Add("CollectButton");
				break;
			case (int)BuildingType.ACADEMY:
				buttons.Add("InfoButton");
				buttons.Add("ResearchButton");
				break;
			case (int)BuildingType.BARRACK:
				buttons.Add("TroopButton");
				buttons.Add("HeroButton");
				break;
			case (int)BuildingType.DEF_CAMP:
				buttons.Add("TroopButton");
				break;
			case (int)BuildingType.DEF_TOWER:
				buttons.Add("TowerButton");
				break;
			case (int)BuildingType.DEF_GATE:
				buttons.Add("GateButton");
				break;
			case (int)BuildingType.FORGE:
				buttons.Add("ForgeButton");
				break;
			case (int)BuildingType.ELITE_TEMPLE:
				buttons.Add("EliteButton");
				break;
			case (int)BuildingType.COLUSSUS:
				buttons.Add("RuneButton");
				break;
		}
		return buttons;
	}

	/// <summary>
	/// Only the academy case above adds InfoButton, so the base returns the academy's info content.
	/// Subclasses that add InfoButton override this.
	/// </summary>
	protected virtual BaseInfoDialogAdapter getInfoAdapter() {
		return new AcademyInfoDialogAdapter(b);
	}

	public virtual void onClicked(string button) {
		Transform overlay = OverlayCanvasController.getIns().transform;
		switch (button) {
			case "InfoButton":
				BuildingInfoDialog.static_Show(getInfoAdapter(), overlay);
				break;
			case "UpgradeButton":
				new BuildingUpgradeDialogResolver(b);
				break;
			case "BoostButton":
				// remainTime is in seconds, so it is scaled to milliseconds before pricing: 90 s
				// left becomes 90000 ms.
				InstantDialog.static_Show(new BuildingBoostDialogAdapter(b, GameUtils.exchangeMiliSecond2Diamond(b.remainTime * 1000L)), overlay);
				break;
			case "CancelButton":
				HomeSceneController.instance.clientCancelBuilding(b.id);
				break;
			case "CollectButton":
				HomeSceneController.instance.clientCollect(b);
				break;
			case "ResearchButton":
				ShowDialogController.showAcademyResearchDialog(b);
				break;
			case "TroopButton":
				// Both barracks and defence camps add TroopButton, so the building's kind picks
				// which dialog opens.
				if (b.type == (int)BuildingType.DEF_CAMP) {
					ShowDialogController.showDefCamChooseUnitDialog(b);
				} else {
					ShowDialogController.showChooseTroopDialog(b);
				}
				break;
			case "HeroButton":
				ShowDialogController.showChooseHeroDialog(b);
				break;
			case "TowerButton":
				ShowDialogController.showChooseTowerDialog(b);
				break;
			case "GateButton":
				ShowDialogController.showWallChooseGateDialog(b);
				break;
			case "ForgeButton":
				ShowDialogController.showForgeEquipmentDialog(b);
				break;
			case "EliteButton":
				ShowDialogController.showEliteResearchDialog(b);
				break;
			case "RuneButton":
				RuneSummonDialog.static_show(overlay, b.id, b.level);
				break;
		}
	}
}
