using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

/// <summary>
/// HomeScene's root: loads the scene's HUD, spawns the player's buildings from the home buildings
/// answer ("bg", kept in RuntimeCenterData), sends the building requests and applies their answers,
/// which BuildingManager hands on after it has updated the data. The army side of the class is in
/// HomeSceneController.Army.cs.
/// </summary>
public partial class HomeSceneController : MonoBehaviour {
	public const string HUD_PATH = "Prefabs/GUIs/HomeScene/HomeSceneHUD";

	public static HomeSceneController instance;

	public List<BuildingV2> listBuildingV2 = new List<BuildingV2>();
	public BuildingV2 academy;
	public BuildingV2 forge;
	public Building selectedGameObject;

	private GameObject hud;
	private Transform buildingsParent;
	private Dictionary<int, BuildingTimer> timers = new Dictionary<int, BuildingTimer>();
	private bool sendingCommand;

	void Awake() {
		instance = this;
		hud = ResourceManager.createGameObject(HUD_PATH, null);
		hud.name = "HomeSceneHUD";
		buildingsParent = hud.transform.Find("Buildings");
		wireHUD();
	}

	void Start() {
		ISFSObject buildings = RuntimeCenterData.myBuildingData;
		foreach (string key in buildings.GetKeys()) {
			spawn(buildings.GetSFSObject(key));
		}
		NewUserFunnelTracking.instance.trackingHomeScene();
		SpecialOfferController.instance.onHomeSceneShowed();
		FacebookEventController.instance.onEnterHomeScene();
		startArmy();
	}

	void Update() {
		List<int> finished = new List<int>();
		foreach (KeyValuePair<int, BuildingTimer> t in timers) {
			t.Value.updateMe();
			t.Value.building.remainTime = t.Value.remainTimeInSecond;
			if (t.Value.isFinished) {
				finished.Add(t.Key);
			}
		}
		foreach (int id in finished) {
			timers.Remove(id);
		}
	}

	void OnDestroy() {
		if (instance == this) {
			instance = null;
		}
	}

	private Transform overlay {
		get { return OverlayCanvasController.getIns().transform; }
	}

	//-------------Buildings----------------
	/// <summary>
	/// Builds the building of a record from its view and keeps its model; a record with no view of
	/// its own (such as the placeholder 99999) is left out. A building in the build queue gets its
	/// timer.
	/// </summary>
	private BuildingV2 spawn(ISFSObject o) {
		if ("Unknown".Equals(BuildingManager.getBuildingTypeName(BuildingManager.getBuildingType(o.GetInt("bi"))))) {
			return null;
		}
		GameObject go = BuildingManager.InstantiateBuilding(o, buildingsParent);
		Building building = go.GetComponent<Building>();
		if (building == null) {
			Debug.LogErrorFormat("The view of building {0} has no Building component.", o.GetInt("bi"));
			Destroy(go);
			return null;
		}
		go.name = o.GetInt("bi").ToString();
		BuildingV2 b = building.buildingV2;
		listBuildingV2.Add(b);
		if (b.type == (int)BuildingType.ACADEMY) {
			academy = b;
		} else if (b.type == (int)BuildingType.FORGE) {
			forge = b;
		}
		if (b.id > 0 && QueueManager.isUpgrading(b.id)) {
			startTimer(b);
		}
		return b;
	}

	/// <summary>Rebuilds a building from its record, after its level has changed.</summary>
	private void respawn(int id) {
		BuildingV2 old = getById(id);
		if (old != null) {
			if (selectedGameObject != null && selectedGameObject.buildingV2 == old) {
				unSelectedGameObject();
			}
			stopTimer(id);
			listBuildingV2.Remove(old);
			Destroy(old.myTransform.gameObject);
		}
		ISFSObject o = RuntimeCenterData.myBuildingData.GetSFSObject(id.ToString());
		if (o != null) {
			spawn(o);
		}
	}

	private void startTimer(BuildingV2 b) {
		stopTimer(b.id);
		BuildingTimer timer = new BuildingTimer(b, SmartFoxConnection.serverTime, QueueManager.getBuildingFinishTime(b.id));
		b.buildingState = BuildingState.UpgradingBuilding;
		b.remainTime = timer.remainTimeInSecond;
		timers[b.id] = timer;
	}

	private void stopTimer(int id) {
		timers.Remove(id);
		BuildingV2 b = getById(id);
		if (b != null && b.buildingState == BuildingState.UpgradingBuilding) {
			b.buildingState = BuildingState.Normal;
			b.remainTime = 0;
		}
	}

	public BuildingV2 getById(int id) {
		return listBuildingV2.Find(b => b.id == id);
	}

	public BuildingV2 getByState(BuildingState state) {
		return listBuildingV2.Find(b => b.buildingState == state);
	}

	public BuildingV2 getBuildingUpgradingHaveSmallestRemainTime() {
		BuildingV2 smallest = null;
		foreach (BuildingV2 b in listBuildingV2) {
			if (b.buildingState == BuildingState.UpgradingBuilding && (smallest == null || b.remainTime < smallest.remainTime)) {
				smallest = b;
			}
		}
		return smallest;
	}

	public bool isBuildersAreBusy() {
		return QueueManager.getTotalBuildersInUsed() <= 0;
	}

	/// <summary>True from a building request until its answer comes back.</summary>
	public bool isSendingCommand2Server() {
		return sendingCommand;
	}

	public void unSelectedGameObject() {
		selectedGameObject = null;
		SelectedBuildingName.getIns().hide();
		MenuSelectedBuilding.hide();
	}

	//-------------Requests----------------
	private void sendBuildingCommand(string cmd, int id) {
		ISFSObject o = SFSObject.NewInstance();
		o.PutInt("bi", id);
		SmartFoxConnection.send(cmd, o);
	}

	public void clientUpgradeBuilding(int id) {
		sendingCommand = true;
		sendBuildingCommand("bu", id);
	}

	public void clientFinishUpgradeBuilding(int id) {
		sendingCommand = true;
		sendBuildingCommand("bf", id);
	}

	public void clientInstantBuilding(int id) {
		sendingCommand = true;
		sendBuildingCommand("bi", id);
	}

	public void clientBoostBuilding(int id) {
		sendingCommand = true;
		sendBuildingCommand("bb", id);
	}

	public void clientCancelBuilding(int id) {
		sendingCommand = true;
		sendBuildingCommand("bc", id);
	}

	/// <summary>
	/// Collects what a gold mine or a wheat field has made since its last collect, unless it has not
	/// made enough yet or the player can hold no more of it.
	/// </summary>
	public void clientCollect(BuildingV2 b) {
		long interval = (SmartFoxConnection.serverTime - RuntimeCenterData.myBuildingData.GetSFSObject(b.id.ToString()).GetLong("bc")) / 1000L;
		bool isFood = b.type == (int)BuildingType.WHEATFIELD;
		ISFSObject info = isFood
			? BuildingManager.getWheatFieldProductionInfo(SmartFoxConnection.getMe(), b.id, b.level, interval)
			: BuildingManager.getMarketStallProductionInfo(SmartFoxConnection.getMe(), b.id, b.level, interval);
		if (info.GetInt("state") == (int)BuildingStateType.EMPTY) {
			return;
		}
		if (info.GetInt("full") == 0) {
			if (isFood) {
				new FoodStorageFullNotificationAdapter().show();
			}
			return;
		}
		sendBuildingCommand(isFood ? "bfc" : "bgc", b.id);
	}

	//-------------Answers----------------
	public void serverUpgradeBuilding(int id) {
		sendingCommand = false;
		BuildingV2 b = getById(id);
		if (b != null) {
			startTimer(b);
		}
	}

	public void serverUpgradeBuildingError(int id) {
		sendingCommand = false;
	}

	public void serverFinishUpgradeBuilding(int id, int exp) {
		sendingCommand = false;
		respawn(id);
	}

	public void serverInstantBuilding(int id, int exp) {
		serverFinishUpgradeBuilding(id, exp);
	}

	public void serverBoostBuilding(int id, int exp) {
		serverFinishUpgradeBuilding(id, exp);
	}

	public void serverCancelBuilding(int id, int refundGold) {
		sendingCommand = false;
		stopTimer(id);
		BuildingV2 b = getById(id);
		if (b != null && refundGold > 0) {
			showFlyableGold(refundGold, b.myTransform.position, b.myTransform, true);
		}
	}

	/// <summary>
	/// The server holds that the upgrade is not over yet (the device clock was ahead): the building
	/// stays in the queue, and no new finish is sent for it in this scene.
	/// </summary>
	public void serverErrorFinishUpgradeBuildingByCheatTime(int id) {
		sendingCommand = false;
		new BuildingFinishSoSoonNotificationAdapter().show();
	}

	/// <summary>The academy (units, spells) and the forge (hero items) are told the same.</summary>
	public void serverErrorFinishUpgradeUnitByCheatTime(int unitType) {
		new BuildingFinishSoSoonNotificationAdapter().show();
	}

	public void serverErrorFinishUpgradeSpellByCheatTime(int spellType) {
		new BuildingFinishSoSoonNotificationAdapter().show();
	}

	public void serverErrorFinishUpgradeHeroByCheatTime(int heroId, int itemId, int itemRare) {
		new BuildingFinishSoSoonNotificationAdapter().show();
	}

	/// <summary>Buildings that the headquarters' new level unlocks; those already here are kept.</summary>
	public void serverUnlockBuildings(ISFSArray buildings) {
		for (int i = 0; i < buildings.Size(); i++) {
			ISFSObject o = buildings.GetSFSObject(i);
			int id = o.GetInt("bi");
			if (getById(id) == null && RuntimeCenterData.myBuildingData.ContainsKey(id.ToString())) {
				spawn(o);
			}
		}
	}

	public void serverCollectGold(int id, int gold) {
		BuildingV2 b = getById(id);
		if (b != null) {
			showFlyableGold(gold, b.myTransform.position, b.myTransform, true);
		}
	}

	public void serverCollectFood(int id, int food) {
		BuildingV2 b = getById(id);
		if (b != null) {
			showFlyableFood(food, b.myTransform.position, b.myTransform, true);
		}
	}

	//-------------Flyables----------------
	/// <summary>One flying piece for each unit, ten at most.</summary>
	private static int flyCount(int amount) {
		return System.Math.Min(System.Math.Max(amount, 0), 10);
	}

	private void fly(FlyableObject flyable, Vector3 from, Transform fromTransform, Transform target, bool isRandom) {
		flyable.lastSiblingTransform = target;
		flyable.setData(overlay, from, fromTransform, target, isRandom, MainCamera.cam.orthographicSize / 1.5f);
		flyable.fly();
	}

	public void showFlyableGold(int amount, Vector3 from, Transform fromTransform, bool isRandom) {
		for (int i = 0; i < flyCount(amount); i++) {
			fly(FlyableGold.newInstance(), from, fromTransform, GoldController.getIns().icon, isRandom);
		}
	}

	public void showFlyableFood(int amount, Vector3 from, Transform fromTransform, bool isRandom) {
		for (int i = 0; i < flyCount(amount); i++) {
			fly(FlyableFood.newInstance(), from, fromTransform, FoodController.getIns().icon, isRandom);
		}
	}

	public void showFlyableDiamond(int amount, Vector3 from, Transform fromTransform, bool isRandom) {
		for (int i = 0; i < flyCount(amount); i++) {
			fly(FlyableDiamond.newInstance(), from, fromTransform, DiamondController.getIns().icon, isRandom);
		}
	}

	public void showFlyablePowerStone(int amount, Vector3 from, Transform fromTransform, bool isRandom) {
		Transform icon = hud.transform.Find("HUD/PowerStonePanel/Icon");
		for (int i = 0; i < flyCount(amount); i++) {
			fly(FlyableObject.newInstance("Prefabs/GUIs/Flyable/FlyablePowerStone"), from, fromTransform, icon, isRandom);
		}
	}

	//-------------HUD----------------
	/// <summary>The HUD's buttons whose openers take the overlay as their parent.</summary>
	private void wireHUD() {
		onClick("ChatButton", onBtnChat);
		onClick("ClanButton", onBtnClan);
		onClick("MailButton", onBtnMail);
		onClick("TopPlayerButton", onBtnTopPlayer);
		onClick("AchievementButton", onBtnAchievement);
		onClick("ActivityButton", onBtnActivity);
		onClick("SettingButton", onBtnSetting);
		onClick("RecommendButton", onBtnRecommend);
		onClick("WorldMapButton", onBtnWorldMap);
		onClick("ArenaButton", onBtnArena);
	}

	private void onClick(string button, UnityEngine.Events.UnityAction action) {
		hud.transform.Find("HUD/" + button).GetComponent<Button>().onClick.AddListener(action);
	}

	public void onBtnChat() { DialogController.showChatDialog(overlay); }

	public void onBtnClan() { DialogController.showClanDialog(overlay); }

	public void onBtnMail() { DialogController.showMailDialog(overlay); }

	public void onBtnTopPlayer() { DialogController.showTopPlayerDialog(overlay); }

	public void onBtnAchievement() { DialogController.showAchievementDialog(overlay); }

	public void onBtnActivity() { DialogController.showActivityDialog(overlay); }

	public void onBtnSetting() { SettingDialog.static_Show(overlay); }

	/// <summary>The lists are made again first: the buildings and the queues may have changed since.</summary>
	public void onBtnRecommend() {
		RecommendBuildingProvider.ins.reloadUpgradableList();
		RecommendUnitProvider.ins.reloadUpgradableList();
		RecommendSpellProvider.ins.reloadUpgradableList();
		RecommendHeroItemProvider.ins.reloadUpgradableList();
		RecommendDialog.getIns().show(overlay);
	}

	public void onBtnWorldMap() { ScreenManager.ShowWorldMapScene(); }

	public void onBtnArena() { ResourceManager.createGameObject("Prefabs/Dialogs/SingleArenaDialog/TopSingleArenaPanel", overlay); }
}
