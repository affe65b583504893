/*
 * Runs startup from the splash to the first scene. It picks a login adapter for the platform, and
 * when the adapter hands back a LoginRequest it connects SmartFox, optionally sets up crypto, then
 * sends the request. After login, master-data loading starts; once it finishes, Update sends
 * after_login, and a reply without an error triggers setup_user, which fires the home-data
 * requests. Each extension reply removes its command from requiredCommands. A coroutine waits for
 * that list to empty and for reinforcements and atlases to be ready, then chooses a scene from the
 * tutorial step.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using Sfs2X;
using Sfs2X.Core;
using Facebook.Unity;
using Sfs2X.Logging;
using Sfs2X.Requests;
using Sfs2X.Entities.Variables;
using System;
using System.Collections.Generic;
using Sfs2X.Util;
using Sfs2X.Entities.Data;

using UnityEngine.UI;


public class SplashSceneController : MonoBehaviour
{
	public GameObject disconnectDialog;
	public Transform canvasOverlay;
	/// <summary>
	/// Set in OnLogin when the saved tutorial step is 1 or more; it makes handleAfterReceiveData
	/// choose the scene from that step.
	/// </summary>
	private bool doTutorial;

	private bool crypto = true; // Crypto ON by default
	/// <summary>
	/// Ensures Update sends after_login only once per login. OnLogin clears it and Update sets it.
	/// </summary>
	private bool isCallAfterLogin;
	private SmartFox sfs;
	private BaseLoginAdapter clientLoginController;
	/// <summary>
	/// The request kept until the connection, or crypto setup, succeeds and it can be sent.
	/// </summary>
	private LoginRequest loginRequest;
	/// <summary>
	/// The most recent controller to run Awake; getIns returns null before that.
	/// </summary>
	private static SplashSceneController instance;

	public static SplashSceneController getIns(){
		return instance;
	}

	[SerializeField]
	List<string> requiredCommands= new List<String>(){"bg","ug","eliteget","sg","heroGet","runeGet","get_master_data","landmatchmaking","wg","ag"};

	void Awake(){
		Application.targetFrameRate = 30;
		instance = this;
		// init game analytics
		GameAnalyticsSDK.GameAnalytics.Initialize();
		// Registers texts for server error codes 100 to 103 so they show as readable login error
		// messages.
		SFSErrorCodes.SetErrorMessage (100, "You are under attack. - {0}");
		SFSErrorCodes.SetErrorMessage (102, "Force update");
		SFSErrorCodes.SetErrorMessage (101, "Player is online");
		SFSErrorCodes.SetErrorMessage (103, "DUPLICATE_PLAYER_TAG");
		FPSDisplay.Instance.gameObject.SetActive (false);
		// disable sleep screen
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		MasterDataController.static_init();
		LanguageManager.init ();
		preloadRequiredResources ();
		FacebookController.init ();
	}

	void preloadRequiredResources(){
		AtlasController.instance.preload ();
	}

	void OnEnable(){

		AdmobController.instance.onEnable ();
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			// iPhone uses Game Center and Android uses Play Games; every other platform, the
			// editor included, uses a guest login.
			clientLoginController = new IOSGameCenterLoginAdapter(this,ClientConfigManager.zone);
        }else if (Application.platform == RuntimePlatform.Android) {
			clientLoginController = new GoogleServiceLoginAdapter (this, ClientConfigManager.zone);
        }else {
			clientLoginController = new GuestLoginAdapter (this,ClientConfigManager.zone);
		}

		// A pending sign-in from another device shows its dialog instead of logging in. The flag
		// is cleared first so the dialog does not come back on the next enable.
		if (RuntimeCenterData.loginByAnotherDevice) {
			RuntimeCenterData.loginByAnotherDevice = false;
			LoginByAnotherDeviceDialog.show (this);
		} else {
			if (GameUtils.netWorkIsAvailable ()) {
				clientLogin ();
			} else {
				CheckNetWorkDialog.show (this);
			}
        }
    }

    void Start() {
		AdmobController.instance.onStart ();
    }

	public void clientLogin(){
		clientLoginController.login();
	}

	/// <summary>
	/// Adapters call this, sometimes from inside an authentication callback. The request is stored
	/// here and sent later by OnConnection or OnCryptoInit.
	/// </summary>
	public void OnClientLoginOK(LoginRequest re){
		this.loginRequest = re;
		// A re-login that no connection loss went before (the lock-out's) drops the old connection as a loss does.
		if (SmartFoxConnection.getConnection () != null) {
			SmartFoxConnection.disconnect ();
			LanvonoPaymentController.getIns ().onDisconnect ();
		}

		// Each login gets a new client. Listeners are added before Connect so no event is missed.
		// ThreadSafeMode queues events until Update calls ProcessEvents, so the handlers run on
		// the main thread.
		sfs = new SmartFox();
		sfs.ThreadSafeMode = true;
		sfs.AddEventListener(SFSEvent.CONNECTION, OnConnection);
		sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
		sfs.AddEventListener(SFSEvent.CRYPTO_INIT, OnCryptoInit);
		sfs.AddEventListener(SFSEvent.LOGIN, OnLogin);
		sfs.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);

		SmartFoxConnection.getIns().setConnection(sfs);
		// Crypto starts on. Once the config turns encryption off it stays off for this controller,
		// because nothing sets it back.
		if(ClientConfigManager.isnotUseEncrypt){
			crypto = false;
		}
		sfs.Connect(ClientConfigManager.configData);


	}

	private void OnConnection(BaseEvent evt) {
		bool success = (bool)evt.Params["success"];

		if (success) {
			if (crypto) {
				// InitCrypto raises CRYPTO_INIT, and OnCryptoInit then sends the stored login
				// request.
				StartCoroutine(sfs.InitCrypto());
			}
			else 
			{
				// Connection alrered established, attempt login
				sfs.Send(loginRequest);
			}
		} else {
			CheckNetWorkDialog.show (this);
		}

		// Push notification setup runs after every connection attempt, whether it succeeded or
		// failed.
		OneSignalController.Instance.init ();
		OneSignalController.Instance.sendClientInfo ();

	}


	private void OnLogin(BaseEvent evt){

		ISFSObject resObj = evt.Params["data"] as SFSObject;
		SmartFoxConnection.getIns ().serverLoginTime = resObj.GetLong(GameDefine.GMT.GMT_LONG);
		string newLogin = resObj.GetUtfString(GameDefine.Setup.NEW_LOGIN_NAME);
		new LanvonoUserIdTracking (newLogin).track ();
		string pre_Id = PreferenceManager.getPlayerTag();
		// A stored tag that differs from the new login name belongs to another account, so its
		// local data is cleared before the new tag is saved.
		if (!string.IsNullOrEmpty (pre_Id) && !pre_Id.Equals (newLogin)) {
			PreferenceManager.clearOldUserData ();
		}
		// A third-party id returned by the server is saved, so the adapters' saved-id path can
		// skip sign-in on the next launch.
		if (resObj.ContainsKey ("id_3rd")) {
			var thirdPartyId = resObj.GetUtfString ("id_3rd");
			PreferenceManager.saveThirdPartyId (thirdPartyId);
		}

		PreferenceManager.savePlayerTag(newLogin);
		RuntimeCenterData.loginType = resObj.GetUtfString(GameDefine.Setup.LOGIN_TYPE);
		// Saving the login type with the tag is what lets the adapters' first branches reuse this
		// session next time.
		PreferenceManager.saveLoginType (RuntimeCenterData.loginType);
		new LoginTracking(RuntimeCenterData.loginType).tracking();
		new LanvonoLoginTracking (newLogin, RuntimeCenterData.loginType, resObj.GetBool ("new_user")).track ();
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			if ("quick".Equals(RuntimeCenterData.loginType)) {
				new GuestPlatformTracking (GuestPlatformTracking.Type.ios).tracking ();
			}
		} else if (Application.platform == RuntimePlatform.Android) {
			if ("quick".Equals(RuntimeCenterData.loginType)) {
				new GuestPlatformTracking (GuestPlatformTracking.Type.android).tracking ();
			}
		}
		if (resObj.GetBool ("new_user")) {
			// New accounts are set to tutorial step 3. That sets doTutorial, and
			// handleAfterReceiveData's case 3 then shows the home scene.
			PreferenceManager.saveTutorialStep (3);
			RuntimeCenterData.isNewAccount = true;
			NewUserFunnelTracking.instance.trackingNewUser (RuntimeCenterData.loginType);
			new LanvonoNewUserTracking ().track ();
			new LanvonoTutorialTracking (LanvonoTutorialTracking.TutorialStepEnum.FirstInteraction).track ();
		} 
		// A step of 0 leaves doTutorial false, so the home scene is shown.
		if (PreferenceManager.getTutorialStep() >= 1) {
			doTutorial = true;
		}
		// request master data
		MasterDataController.static_init();
		// Loading runs over this connection. Update polls isUpdated to find out when it is done.
		MasterDataController.static_startLoading(sfs);
		// Reset so that Update sends after_login again for this login once master data is ready.
		isCallAfterLogin = false;
	}

	private void OnCryptoInit(BaseEvent e)
	{
		bool success = (bool)e.Params["success"];

		if (success)
			sfs.Send(loginRequest);
		else
			CheckNetWorkDialog.show (this);
	}

	void OnDestroy()
	{
		// With no connection ever created there are no listeners to remove.
		if (sfs == null) 
		{
			return;
		}

		sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
		sfs.RemoveEventListener(SFSEvent.LOGIN, OnLogin);
		sfs.RemoveEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
		sfs.RemoveEventListener(SFSEvent.CONNECTION, OnConnection);
		sfs.RemoveEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
	}

	private void OnConnectionLost(BaseEvent e)
	{
		if(CloudCoverController.getIns().isShow){
			CloudCoverController.hide0 ();
		}
		CheckNetWorkDialog.show (this);
	}


	private void OnLoginError(BaseEvent evt){
		var message = (String)evt.Params["errorMessage"];
		var errorCode = (short)evt.Params["errorCode"];
		// Error 2 clears the saved tag only for the guest adapter, so the next guest login uses
		// plain "quick". 102 opens the update dialog, 6 shows the another-device dialog, and any
		// other code is tracked. Every error is also recorded as a failed login.
		if(errorCode ==2 && clientLoginController is GuestLoginAdapter){
			PreferenceManager.savePlayerTag ("");
		}else if (errorCode == 102) {
			UpdateDialog.show ();

		}else if (errorCode == 6) {
			RuntimeCenterData.loginByAnotherDevice = false;
			LoginByAnotherDeviceDialog.show (this);
		}else {
			new LoginErrorTracking (errorCode).tracking ();
		}
		new LanvonoLogInFailTracking (errorCode, message).track ();
	}



	// Update is called once per frame
	void Update()
	{
		// As Unity is not thread safe, we process the queued up callbacks on every frame
		if (sfs != null)
			sfs.ProcessEvents();

		// Once per login, after master data has loaded: drop get_master_data from the required
		// list, start payments on this connection and ask the server for after_login.
		if (MasterDataController.getIns ().isUpdated () && !isCallAfterLogin ) {
			isCallAfterLogin = true;
			requiredCommands.Remove ("get_master_data");
			LanvonoPaymentController.getIns ().init (sfs);
			SmartFoxConnection.send ("after_login", SFSObject.NewInstance(), null);
		}
	}



	/// <summary>
	/// Returns the live list rather than a copy, so callers see each removal as it happens.
	/// </summary>
	public List<string> getRequiredCommands(){
		return requiredCommands;
	}

	private void OnExtensionResponse(BaseEvent evt)
	{
		string cmd = evt.Params["cmd"] as string;
		var resObj = evt.Params ["params"] as SFSObject;
		// get_master_data is left for Update to remove, which ties its removal to
		// MasterDataController.isUpdated instead of a reply. Commands that are not in the list,
		// such as setup_user, are simply not found.
		if(!"get_master_data".Equals(cmd))
			requiredCommands.Remove (cmd);
		// init user data
		if ("setup_user".Equals (cmd)) {
			HandleSetupUser ();
		} else if ("after_login".Equals (cmd)) {
			HandleCheckAfterLogin (resObj);
		} else if ("bg".Equals (cmd)) {
			HandleHomeBuildings (resObj);
		} else if ("ug".Equals (cmd)) {
			HandleHomeUnits (resObj);
		} else if ("eliteget".Equals (cmd)) {
			HandleHomeElites (resObj);
		} else if ("sg".Equals (cmd)) {
			HandleHomeSpells (resObj);
		} else if ("heroGet".Equals (cmd)) {
			HandleHomeHeroes (resObj);
		} else if ("wmactivities".Equals (cmd)) {
			HandleActivity (resObj);
		} else if ("wg".Equals (cmd)) {
			HandleWorldMapGet (resObj);
		} else if ("landmatchmaking".Equals (cmd)) {
			HandleLandMatchmaking (resObj);
		}
	}

	/// <summary>
	/// Sends every home-data request, sets the nickname to "Warrior" if it is empty, then starts
	/// the coroutine that waits for the replies.
	/// </summary>
	private void HandleSetupUser(){
		RuneManager.instance.requestRuneGet ();
		GlobalService.getHomeBuildings ();
		GlobalService.getHomeUnits ();
		GlobalService.getHomeElites ();
		GlobalService.getHomeSpells ();
		GlobalService.getHomeHeroes ();
		GlobalService.matchmakingLand ();
		GlobalService.getAchievement ();
		if (string.IsNullOrEmpty (UserController.getUserNickname (SmartFoxConnection.getMe ()))) {
			GlobalService.changeNickname ("Warrior");
		}
		StartCoroutine(handleAfterReceiveData());
	}

	private void HandleCheckAfterLogin(ISFSObject data){
		// An errorCode in the reply stops setup_user from being sent: 100 shows the enemy-attack
		// dialog, 101 the another-device dialog, and any other code does nothing. The required
		// list then never empties, so the splash stays.
		if (data.ContainsKey ("errorCode")) {
			var errorCode = data.GetInt ("errorCode");
			if (errorCode == 100) {
				ShowDialogController.showErrorEnemyATK (SFSObject.NewInstance ());
			}else if (errorCode == 101) {
				RuntimeCenterData.loginByAnotherDevice = false;
				LoginByAnotherDeviceDialog.show (this);
			}

		} else {
			SmartFoxConnection.send ("setup_user", SFSObject.NewInstance (), null);
		}
	}

	private void HandleInboxGet(ISFSObject o){
		RuntimeCenterData.mails = o.GetSFSArray ("mails");
	}

	/// <summary>
	/// The matchmaking reply only triggers the world-map request; HandleWorldMapGet stores the wg
	/// reply that follows.
	/// </summary>
	private void HandleLandMatchmaking(ISFSObject o){
		GlobalService.getWorldMap ();
	}

	private void HandleWorldMapGet (ISFSObject o){
		RuntimeCenterData.lands = o;
	}

	private void HandleHomeHeroes(ISFSObject o){
		RuntimeCenterData.myheroesData = o;
	}

	private void HandleHomeUnits(ISFSObject o){
		UnitManager.instance.myunitsData = o;
	}

	private void HandleHomeElites(ISFSObject o){
		UnitManager.instance.myelitesData = o;
	}

	private void HandleHomeSpells(ISFSObject o){
		// Keys are parsed as integers, and entries whose key is 0 are removed before the data is
		// stored.
		for (int i = 0; i < o.GetKeys ().Length; i++) {
			if (int.Parse (o.GetKeys () [i]) == 0) {
				o.RemoveElement (o.GetKeys () [i]);
			}
		}
		RuntimeCenterData.myspellData = o;
	}

	private void HandleActivity(ISFSObject o){
		RuntimeCenterData.ACTIVITY = o;
	}

	private void HandleHomeBuildings(ISFSObject o){
		BuildingManager.instance.myGateTowerData = o.GetSFSObject ("gate_tower");
		QueueManager.myQueue = o.GetSFSObject ("queues");
		RuntimeCenterData.myUse = o.GetSFSObject ("uses");
		RuntimeCenterData.myBuildingData = o.GetSFSObject ("buildings");
		// Adds one more entry under key "99999" (bi 99999, bl 1) to the server's building data
		// before other code reads it.
		ISFSObject Object = SFSObject.NewInstance ();
		int id = 99999;
		Object.PutInt ("bi", id);
		Object.PutInt ("bl", 1);
		RuntimeCenterData.myBuildingData.PutSFSObject (id.ToString (), Object);
	}

	/// <summary>
	/// True only when every required command has replied and Update has removed get_master_data.
	/// </summary>
	private bool isEnoughCommand (){
		if (requiredCommands.Count > 0) {
			return false;
		}
		return true;
	}

	private IEnumerator handleAfterReceiveData(){
		// The three conditions are waited for in order, and each one is checked again every frame.
		yield return new WaitUntil (() => isEnoughCommand () == true);
		yield return new WaitUntil (() => ReinforcementController.instance.isHandleReinforce () == true);
		
		yield return new WaitUntil (() => AtlasController.instance.isAllResourceLoaded == true);
		new LanguageTracking ().tracking ();
		if (doTutorial) {
			// Steps map to scenes: 1 tutorial, 2 tutorial battle, 3 home, 4 world map.
			switch (PreferenceManager.getTutorialStep ()) {
			case 1:
				ScreenManager.ShowTutorialScene ();
				break;
			case 2:
				ScreenManager.showBattleScene4Tutorial ();
				break;
			case 3:
				ScreenManager.ShowHomeScene ();
				break;
			case 4:
				ScreenManager.ShowWorldMapScene ();
				break;
			}
		} else {
			ScreenManager.ShowHomeScene ();
		}
	}





	public void sendMail(){
		// The mail job is told whether the session is fully ready: connected, logged in and with
		// every required reply received.
		if (sfs != null && sfs.IsConnected && SmartFoxConnection.getMe () != null && requiredCommands.Count == 0) {
			new SupportMailJob(true);
		} else{
			new SupportMailJob(false);
		}
	}
}
