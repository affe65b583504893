/*
 * Controller for Tapdaq rewarded and end-battle video ads, shared through a lazily created
 * singleton. Tapdaq config callbacks are attached in onEnable. Init runs in onStart and loads the
 * ad tags once the config arrives. A validated reward clears the cached times and sends the reward
 * message. The server's reply feeds cal(), which turns server times into a local next-view time.
 * That time, together with ad readiness, drives adsRewardState, and registered listeners are
 * notified whenever it changes.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Tapdaq;

public class AdmobRewardAdsController : CallbackableObject , ICallbackPerform {
	public enum AdsRewardState{
		DataLoading,
		Waiting,
		CanShow,
	}
	public const string VIDEO_TAG = "shop_reward_ads";
	public const string END_BATTLE_VIDEO_ADS = "video";
	static AdmobRewardAdsController _instance;
	/// <summary>
	/// Created on first access, with isInit false so the first onEnable/onStart pair registers
	/// Tapdaq callbacks.
	/// </summary>
	public static AdmobRewardAdsController instance{
		get{
			if(_instance==null){
				_instance = new AdmobRewardAdsController();
				_instance.isInit = false;
			}
			return _instance;
		}
	}
	AdmobMessages.GetUserViewAdsTimeMessage getUserViewAdsTimeMessage;
	public long serverCurrentTime{get;private set;}
	public long userViewAdsTime{get;private set;}
	public long clientNextViewAdsTime{get;private set;}
	public long clientCurrentTime{get;private set;}
	bool isInit;

	/// <summary>
	/// serverCurrentTime of 0 means no server reply has been applied yet, including right after
	/// sendRewardToServer resets it. CanShow also needs a computed next-view time, that time
	/// reached on the local clock, and a rewarded video that Tapdaq reports ready.
	/// </summary>
	public AdmobRewardAdsController.AdsRewardState adsRewardState{
		get{
			if(serverCurrentTime==0){
				return AdmobRewardAdsController.AdsRewardState.DataLoading;
			}else{
				if(GameUtils.getCurrentTimeJava()>=this.clientNextViewAdsTime && this.clientNextViewAdsTime>0 && canShowAds()){
					return AdmobRewardAdsController.AdsRewardState.CanShow;
				}else{
					return AdmobRewardAdsController.AdsRewardState.Waiting;
				}
			}
		}
	}

	/// <summary>
	/// Subscribes to the config events before onStart calls AdManager.Init, so the config-loaded
	/// handler is attached when Init runs.
	/// </summary>
	public void onEnable(){
		if(!isInit){
			Debug.LogFormat("Add Tapdaq Config callback.");
			TDCallbacks.TapdaqConfigLoaded += OnTapdaqConfigLoaded;
			TDCallbacks.TapdaqConfigFailedToLoad += OnTapdaqConfigFailToLoad;
		}
	}

	public void onStart(){
		// Guarded by isInit, so repeated starts do not subscribe the handlers twice or call Init
		// again.
		if(!isInit){
			Debug.LogFormat("Init Tapdaq.");
			TDCallbacks.RewardVideoValidated += OnRewardVideoValidated;
			TDCallbacks.AdAvailable += OnAdAvailable;
			Tapdaq.AdManager.Init();
			isInit = true;			
		}
	}

	void OnAdAvailable(TDAdEvent e){
		Debug.LogFormat("OnAdAvailable - adType: {0} - error: {1} - message: {2} - tag: {3}",
			e.adType,e.error,e.message,e.tag);
	}

	/// <summary>
	/// Preloads the shop rewarded tag and both interstitial and video for the end-battle tag, so
	/// showEndBattleVideoAds has something to check readiness against.
	/// </summary>
	void OnTapdaqConfigLoaded() {
		Debug.LogFormat("OnTapdaqConfigLoaded - Tapdaq Ready to use");
		Tapdaq.AdManager.LoadRewardedVideo(VIDEO_TAG);

		//end battle ads
		Tapdaq.AdManager.LoadInterstitial(END_BATTLE_VIDEO_ADS);
		Tapdaq.AdManager.LoadVideo(END_BATTLE_VIDEO_ADS);
    }

    void OnTapdaqConfigFailToLoad(TDAdError error) {
        Debug.LogFormat("OnTapdaqConfigFailToLoad");
    }

	public void requestUserViewAdsTime(){
	}
	/// <summary>
	/// Shows the end battle video ads.
	/// </summary>
	public void showEndBattleVideoAds(string remoteKey){
		// r is 0–99, so the remote value acts as a percentage: with a value of 30, the values 0–29
		// pass, which is 30 of 100.
		int r = Random.Range(0,100);
		int limitedRandom = UARemoteSettings.getInt(remoteKey,0);
		int min_level = UARemoteSettings.getInt("end_battle_ads_level",10);
		int limitedBattleCountSession = UARemoteSettings.getInt("end_battle_ads_min_battle_count",1);
		int countedBattle = BattleCountUserLevelPerSession.instance.public_battleCount;
		// With the minimum set to 3, battles 3, 6, 9… pass. Battle 1 never passes, even when the
		// setting is 1.
		bool isDivisible = (countedBattle % limitedBattleCountSession == 0) && countedBattle != 1;
		Debug.LogFormat("showEndBattleVideoAds {0} = {1}",remoteKey,limitedRandom);
		if(r < limitedRandom && !SpecialOfferController.instance.isPurchased
			&& SmartFoxConnection.playerLevel >= min_level
			&& isDivisible
		){
			// Interstitial is preferred; the video is the fallback for the same tag.
			if(Tapdaq.AdManager.IsInterstitialReady(END_BATTLE_VIDEO_ADS)){
				Tapdaq.AdManager.ShowInterstitial(END_BATTLE_VIDEO_ADS);
			}else if(Tapdaq.AdManager.IsVideoReady(END_BATTLE_VIDEO_ADS)){
				Tapdaq.AdManager.ShowVideo(END_BATTLE_VIDEO_ADS);
			}else{
				Debug.LogErrorFormat("Cannot show end battle video ads.");
			}
		}else{
			
		}
	}

	bool canShowAds(){
		return Tapdaq.AdManager.IsRewardedVideoReady(VIDEO_TAG);
	}

	public void showAds(){
		if(canShowAds()){
			new ViewAdvertisingTracking().trackViewAds();
			Tapdaq.AdManager.ShowRewardVideo(VIDEO_TAG);
		}else{
			new CheckConnectionNotify().show();
		}
	}

	/// <summary>
	/// Raises the reward video validated event.
	/// </summary>
	/// <param name="videoReward">Video reward.</param>
	void OnRewardVideoValidated(TDVideoReward videoReward){
		Debug.Log("I got " + videoReward.RewardAmount + " of " + videoReward.RewardName + "   tag=" + videoReward.Tag + " IsRewardValid " + videoReward.RewardValid + " CustomJson: " + videoReward.RewardJson);
		// Only a valid reward reaches the server; an invalid one is logged and otherwise ignored.
		if(videoReward.RewardValid){
			new ViewAdvertisingTracking().trackRewardFromAds();
			new ViewAdvertisingTracking().trackingViewAdsPerDay();
			sendRewardToServer();
		}else{
					
		}
	}



	public static ISFSObject adsJson{
		get{
			return MasterData.getMasterData(MasterDataFiles.ads);
		}
	}

	public ISFSObject adsObject{
		get{
			int level = SmartFoxConnection.playerLevel;
			// Ad settings are keyed by the player's level as a string, so every property below
			// depends on the current level.
			return adsJson.GetSFSObject(level.ToString());
		}
	}

	public ISFSObject reward{
		get{
			return adsObject.GetSFSObject("reward");
		}
	}

	public ISFSObject reward2{
		get{
			return adsObject.GetSFSObject("r_2");
		}
	}

	public int interval_hour{
		get{
			return adsObject.GetInt("interval");
		}
	}

	public bool haveThisFunction{
		get{
			return interval_hour>0;
		}
	}

	/// <summary>
	/// Reports 1 when the level's entry has a positive interval, otherwise 0.
	/// </summary>
	public int countAdsItem{
		get{
			if(haveThisFunction){
				return 1;
			}else{
				return 0;
			}
		}
	}

	/// <summary>
	/// Selects which reward entry the next sendRewardToServer claims; the key also picks the
	/// animation in flyDiamondAnims.
	/// </summary>
	public void changeToReward1(){
		this.reward_key = "reward";
	}

	public void changeToReward2(){
		this.reward_key = "r_2";
	}

	public void sendRewardToServer(){
		// Zeroing the times puts adsRewardState back to DataLoading, and listeners are notified of
		// that before the request is sent.
		this.clientCurrentTime = 0;
		this.serverCurrentTime = 0;
		this.userViewAdsTime = 0;
		this.clientNextViewAdsTime = 0;
		notifyCallbacks();
		AdmobMessages.ReceiveViewAdsRewardMessage mesReward = new AdmobMessages.ReceiveViewAdsRewardMessage(this.reward_key);
		mesReward.addCallback(this).exe();
	}

	public void perform(object o){
		if(o is AdmobMessages.ReceiveViewAdsRewardMessage){
			OnReceiveViewAdsRewardMessage((AdmobMessages.ReceiveViewAdsRewardMessage)o);
		}else if(o==getUserViewAdsTimeMessage){
			OnGetUserViewAdsTimeMessageCompleted((AdmobMessages.GetUserViewAdsTimeMessage)o);
		}
	}
	void cal(){
		// Example: view time 1,000,000, interval 30, server now 1,500,000. The expiry is 1,000,000
		// + 1,800,000 = 2,800,000, and 1,300,000 remains. The next-view time is the client's
		// current time plus 1,300,000, which removes any offset between the two clocks.
		long timeExpireAt = this.userViewAdsTime + this.interval_hour*60*1000;
		long timeRemain = timeExpireAt - this.serverCurrentTime;
		this.clientNextViewAdsTime = this.clientCurrentTime + timeRemain;
	}
	void OnGetUserViewAdsTimeMessageCompleted(AdmobMessages.GetUserViewAdsTimeMessage o){
		this.clientCurrentTime = o.clientCurrentTime;
		this.serverCurrentTime = o.serverCurrentTime;
		this.userViewAdsTime = o.userViewAdsTime;
		cal();
		notifyCallbacks();
	}
	/// <summary>
	/// Times are copied and recomputed before the animation and notification, so listeners see the
	/// new state.
	/// </summary>
	void OnReceiveViewAdsRewardMessage(AdmobMessages.ReceiveViewAdsRewardMessage o){
		this.clientCurrentTime = o.clientCurrentTime;
		this.serverCurrentTime = o.serverCurrentTime;
		this.userViewAdsTime = o.userViewAdsTime;
		cal();
		flyDiamondAnims(o.reward_key);
		notifyCallbacks();	
	}

	private void flyDiamondAnims(string key){
		if(diamondFlyFromObject != null){
			// Int Random.Range excludes the upper bound, so 10–19 pieces fly. Diamonds are used
			// for the "reward" key and gold for any other key.
			int temp = Random.Range(10,20);
			if("reward".Equals(key)){
				for(int i = 0;i < temp;i++){
					FlyableDiamond fly = FlyableDiamond.newInstance ();
					fly.lastSiblingTransform = DiamondController.getIns().diamondPanel;
					fly.setData (OverlayCanvasController.getIns().transform, diamondFlyFromObject.transform.position, diamondFlyFromObject.transform, DiamondController.getIns().icon, true, Camera.main.orthographicSize);
					fly.fly ();
				}
			}else{
				for(int i = 0;i < temp;i++){
					FlyableGold fly = FlyableGold.newInstance ();
					fly.lastSiblingTransform = GoldController.getIns().icon;
					fly.setData (OverlayCanvasController.getIns().transform, diamondFlyFromObject.transform.position, diamondFlyFromObject.transform, GoldController.getIns().icon, true, Camera.main.orthographicSize/1.5f);
					fly.fly ();
				}
			}
				
		}else{
		}
		
	}

	public override void exe(){
		
	}
	public GameObject diamondFlyFromObject;
	string reward_key;
}
