/*
 * Picks the upgrade dialog adapter for a building and opens the dialog on the overlay canvas. All
 * of this happens inside the constructor, so creating the object is what shows the dialog. The
 * building's runtime type is checked first, then its id for gates, garrisons, towers and warships.
 * A building that matches no branch keeps the plain BaseUpgradeDialogAdapter; this includes a
 * gate, tower or warship whose id is not listed.
 */
using UnityEngine;

public class BuildingUpgradeDialogResolver {

	public BuildingUpgradeDialogResolver(BuildingV2 b){
		// Default used when nothing below matches.
		BaseUpgradeDialogAdapter adapter = new BaseUpgradeDialogAdapter();
		// Types are tested in this order with is, so a building that passes an earlier test never
		// reaches a later one.
		if (b is GateV2) {
			if (b.id == (int)GATE_ID.GATE_STELL) {
				adapter = new StealWallUpgradeDialogAdapter(b);
			} else if (b.id == (int)GATE_ID.GATE_MAGIC) {
				adapter = new MagicWallUpgradeDialogApdater (b);
			} else if (b.id == (int)GATE_ID.GATE_THORN) {
				adapter = new ThornWallUpgradeDialogAdapter (b);
			} else if (b.id == (int)GATE_ID.GATE_WONDER) {
				adapter = new MiracleWallUpgradeDialogAdapter (b);
			}
		} else if (b is DefCamV2) {
			if (b.id == (int)BUILDING_ID.REAPER_GARRISON) {
				adapter = new ReaperGarrisonUpgradeDialogAdapter (b);
			} else {
				adapter = new SupporterGarrisonUpgradeDialogAdapter (b);
			}
		} else if (b is TowerV2) {
			if (b.id == (int)TOWER_ID.TOWER_CANNON) {
				adapter = new CannonTowerUpgradeDialogAdapter (b);
			} else if (b.id == (int)TOWER_ID.TOWER_FIRE) {
				adapter = new FireTowerUpgradeAdapter (b);
			} else if (b.id == (int)TOWER_ID.TOWER_THUNDER) {
				adapter = new ThunderTowerUpgradeDialogAdapter (b);
			} else if (b.id == (int)TOWER_ID.TOWER_BLIZZARD) {
				adapter = new BlizzardTowerUpgradeDialogAdapter (b);
			}
		} else if (b is VaultV2) {
			adapter = new VaultUpgradeDialogAdapter (b);
		} else if (b is GoldStorageV2) {
			adapter = new GoldStorageUpgradeDialogAdapter (b);
		} else if (b is FoodStorageV2) {
			adapter = new FoodStorageUpgradeDialogAdapter (b);
		} else if (b is WheatfieldV2) {
			adapter = new WheatFieldUpgradeDialogAdapter (b);
		} else if (b is MarketStallV2) {
			adapter = new MarketUpgradeDialogAdapter (b);
		} else if (b is CastleV2) {
			adapter = new CastleUpgradeDialogAdapter (b);
		} else if (b is ObservatoryV2) {
			adapter = new ObservatoryUpgradeDialogAdapter (b);
		} else if (b is AcademyV2) {
			adapter = new AcademyUpgradeDialogAdapter (b);
		} else if (b is ForgeV2) {
			adapter = new ForgeUpgradeDialogAdapter (b);
		} else if (b is GunshipV2) {
			adapter = new GunShipUpgradeDialogAdapter (b);
		} else if (b is  WarshipV2) {
			if (b.id == (int)BUILDING_ID.VANGUARD_WARSHIP) {
				adapter = new InfantryWarshipUpgradeDialogAdapter (b);
			} else if (b.id == (int)BUILDING_ID.REAPER_WARSHIP) {
				adapter = new SkirmisherWarshipUpgradeDialogAdapter (b);
			} else if (b.id == (int)BUILDING_ID.SUPPORTER_WARSHIP) {
				adapter = new SupporterWarshipUpgradeDialogAdapter (b);
			} else if (b.id == (int)BUILDING_ID.CAVALRY_WARSHIP) {
				adapter = new CavalryWarshipUpgradeDialogAdapter (b);
			}
		}
		// The resolver keeps no reference to the adapter or the dialog after this call.
		BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns ().transform);
	}
}
