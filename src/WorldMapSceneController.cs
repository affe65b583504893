using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Root of the world map scene. It loads the map (its regions under "Regions", the HUD under
/// "HUD"), lays out the player's lands from the world-map data, and sends the map's requests: buy
/// a fogged region, scout a land into a battle.
/// </summary>
public class WorldMapSceneController : RisingMonoBehaviour {
	public const string PREFAB_PATH = "Prefabs/WorldMap/WorldMap";

	public static WorldMapSceneController instance;

	private List<EnvironmentLand> regions = new List<EnvironmentLand>();

	private void Awake() {
		instance = this;
		Transform map = ResourceManager.createGameObject(PREFAB_PATH).transform;
		map.name = "WorldMap";
		foreach (Transform region in map.Find("Regions")) {
			regions.Add(region.GetComponent<EnvironmentLand>());
		}
		map.Find("HUD/HomeButton").GetComponent<Button>().onClick.AddListener(onBtnHome);
		map.Find("HUD/DefenseLogButton").GetComponent<Button>().onClick.AddListener(onBtnDefenseLog);
		addExtensionResponseHandler();
		layoutRegions();
		NewUserFunnelTracking.instance.trackingWorldMap();
	}

	protected override void OnDestroy() {
		base.OnDestroy();
		instance = null;
	}

	/// <summary>
	/// Opens the regions that hold the player's lands and lays out their lands; of the fogged
	/// regions, those within the observatory's reach (RADAR "region" of its level) can be bought.
	/// </summary>
	public void layoutRegions() {
		List<int> unlocked = LandManager.getUnlockRegions();
		ISFSObject radar = RuntimeCenterData.RADAR.GetSFSObject(BuildingManager.getRadaLevel().ToString());
		int reach = radar == null ? 0 : radar.GetInt("region");
		foreach (EnvironmentLand region in regions) {
			bool isUnlocked = unlocked.Contains(region.regionId);
			region.setState(isUnlocked, region.index <= reach);
			if (isUnlocked) {
				ISFSObject lands = LandManager.getUnlockLands(region.regionId);
				foreach (string key in lands.GetKeys()) {
					layoutLand(region, lands.GetSFSObject(key));
				}
			}
		}
	}

	/// <summary>
	/// Puts the land's prefab of its type on its place in the region, the child named by its id.
	/// </summary>
	private void layoutLand(EnvironmentLand region, ISFSObject o) {
		Transform place = region.transform.Find(o.GetInt(GameDefine.Land.L_ID_INT).ToString());
		if (place == null) {
			return;
		}
		foreach (Transform old in place) {
			Destroy(old.gameObject);
		}
		GameObject prefab = Resources.Load<GameObject>(ResourceManager.Prefabs.P_WORLDMAP_LAND + LandManager.getLandTypeName(o.GetInt("type")));
		LandManager.InstantiateLand(o, prefab, place);
	}

	/// <summary>
	/// The change_enemy_v3 answer: the land with its new enemy, which replaces the old one.
	/// </summary>
	public void HandleChangeWorldMapLand(ISFSObject o) {
		if (o.ContainsKey("errorCode")) {
			return;
		}
		int landId = o.GetInt(GameDefine.Land.L_ID_INT);
		RuntimeCenterData.lands.PutSFSObject(landId.ToString(), o);
		foreach (EnvironmentLand region in regions) {
			if (region.regionId == landId / 10) {
				layoutLand(region, o);
			}
		}
	}

	/// <summary>
	/// Buys the region with gold when the player has enough, else offers the missing gold for
	/// diamonds.
	/// </summary>
	public void onClickCloud(EnvironmentLand region) {
		int price = region.price;
		if (SmartFoxConnection.isEnoughGold(price)) {
			clientBuyRegion(region);
		} else {
			SpendDiamondDialog.static_Show(new BuyCloudSpendDiamondDialogAdapter(region, price - SmartFoxConnection.gold), OverlayCanvasController.getIns().transform);
		}
	}

	public void clientBuyRegion(EnvironmentLand region) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("region", region.regionId);
		SmartFoxConnection.send("buy_cloud", o);
	}

	/// <summary>
	/// Covers the screen, then asks for the battle on the land; its answer opens the battle scene.
	/// </summary>
	public void clientScoutLand(int landId) {
		CloudCoverController.show0(CloudCoverController.Anims.cover, delegate {
			ISFSObject o = SFSObject.NewInstance();
			o.PutInt("land_id", landId);
			SmartFoxConnection.send("scout_battle", o);
		});
	}

	protected override void handleExtensionResponse(string cmd, ISFSObject data) {
		if ("buy_cloud".Equals(cmd) && !data.ContainsKey("errorCode")) {
			// The answer holds the bought region's lands, keyed by land id as in the world-map data.
			GameUtils.mergeSFSObject(data, RuntimeCenterData.lands);
			layoutRegions();
		} else if ("scout_battle".Equals(cmd)) {
			if (data.ContainsKey("errorCode")) {
				CloudCoverController.getIns().hide();
				return;
			}
			RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(data);
			ScreenManager.ShowBatleScene();
		}
	}

	/// <summary>The attacks on the player's base, each with its replay, revenge and defence reward.</summary>
	public void onBtnDefenseLog() {
		DefenseLogDialog.static_show(OverlayCanvasController.getIns().transform);
	}

	public void onBtnHome() {
		SoundEffectController.play(SoundType.Button);
		ScreenManager.ShowHomeScene();
	}
}
