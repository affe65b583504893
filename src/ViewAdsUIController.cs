/*
 * Base for ad reward widgets. Every live instance is kept in a static list. A view-time request
 * registers all of them as callbacks, and each one keeps only replies for its own rewardKey. The
 * reply sets a cooldown timer, and Update counts it down and refreshes the UI when it ends. A
 * validated reward plays a fly animation, sends the reward message, and then requests the view
 * time again. Subclasses supply the key and the display hooks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public abstract class ViewAdsUIController : MonoBehaviour,ICallbackPerform {
	protected abstract string rewardKey{get;}
	protected abstract void onAwake();
	protected abstract void onDestroy();
	protected abstract void onUpdate();
	protected abstract void updateUI();
	public GameObject object_fly;
	public Text time_text;

	public bool isRequest{get;private set;}
	public RisingTimer timer{get;private set;}


	AdmobMessagesV2.ReceiveViewAdsRewardMessage mesReward;
	AdmobMessagesV2.GetUserViewAdsTimeMessage mesTime;
	int interval;

	public ISFSObject reward{
		get{
			return MasterData.getMasterData(MasterDataFiles.ads).GetSFSObject(SmartFoxConnection.playerLevel.ToString());
		}
	}

	void Awake(){
		
		// Adding to the list before request() means this instance is among the callbacks of its
		// own request.
		ViewAdsListObject.Add(this);
		AdmobController.instance.addCallback(this);
		request();
		onAwake();
	}

	void OnDestroy(){
		ViewAdsListObject.Remove(this);
		AdmobController.instance.removeCallback(this);
		onDestroy();
	}

	void Update(){
		
		if(timer != null){
			
			timer.updateMe();
			// Dropping the timer when finished is what lets showAds and the claim label proceed.
			if(timer.isFinished){
				timer = null;
				updateUI();
			}
			
		}

		onUpdate();
	}


	public void showAds(){
		if(isRequest && timer==null){
			AdmobController.instance.showAds(this);	
		}else{
			new TextNotify("Video is not available !").show();
		}
	}

	public void perform(object o){
		AdmobMessagesV2.GetUserViewAdsTimeMessage mes = o as AdmobMessagesV2.GetUserViewAdsTimeMessage;
		if(mes!=null){
			// Replies arrive at every instance, so only the one with the matching key takes them.
			if(rewardKey.Equals(mes.reward_key)){
				this.mesTime = mes;
				this.isRequest = true;
				setTimer();
				updateUI();	
			}
		}else if(o==this.mesReward){
			// After the reward is accepted, the view time is fetched again to start the new
			// cooldown.
			request();
		}else if(o is AdmobController){
			updateUI();
		}
	}
		
	public void onRewardValided(){
		flyResource();
		object_fly.SetActive(false);
		sendRewardToServer();
	}

	public void onAdValided(){
		if(isRequest){
			updateUI();
		}
	}

	void setTimer(){
		// A timer runs only while the server's current time is before the returned time; otherwise
		// the ad is available now.
		if(this.mesTime.serverCurrentTime < this.mesTime.userViewAdsTime ){
			timer = new RisingTimer(mesTime.serverCurrentTime,mesTime.userViewAdsTime);
		}else{
			timer = null;
		}
	}

	void flyResource(){
		if(checkHaveRewardJson()){
			string[] keys = reward.GetSFSObject(rewardKey).GetKeys();
			// The animation is chosen from the entry's first key: "d" diamonds, "g" gold. Food,
			// power stone and ticket do nothing visible, and other keys play nothing.
			if(keys[0].Equals("d")){
				flyDiamond();
			}else if(keys[0].Equals("g")){
				flyGold();
			}else if(keys[0].Equals("f")){
				flyFood();
			}else if(keys[0].Equals("ps")){
				flyPowerStone();
			}else if(keys[0].Equals("t")){
				flyTicket();
			}	
		}
	}

	bool checkHaveRewardJson(){
		if(reward.ContainsKey(rewardKey)){
			// Guards keys[0] in flyResource against a missing or empty entry.
			if(reward.GetSFSObject(rewardKey).GetKeys().Length>0){
				return true;
			}else{
				return false;
			}
		}else{
			return false;
		}
	}

	void flyDiamond(){
		for(int i = 0;i<10;i++){
			FlyableDiamond fly = FlyableDiamond.newInstance ();
			fly.lastSiblingTransform = DiamondController.getIns().diamondPanel;
			fly.setData (OverlayCanvasController.getIns().transform, object_fly.transform.position, object_fly.transform, DiamondController.getIns().icon, true, Camera.main.orthographicSize);
			fly.fly ();
		}
	}

	void flyGold(){
		for(int i = 0;i<10;i++){
			FlyableGold fly = FlyableGold.newInstance ();
			fly.lastSiblingTransform = GoldController.getIns().icon;
			fly.setData (OverlayCanvasController.getIns().transform, object_fly.transform.position, object_fly.transform, GoldController.getIns().icon, true, Camera.main.orthographicSize/1.5f);
			fly.fly ();
		}
	}

	void flyFood(){
		
	}

	void flyTicket(){
		
	}

	void flyPowerStone(){
		
	}

	void sendRewardToServer(){
		
		// The message is only sent when the level's entry has an "interval"; otherwise no reward
		// request goes out.
		if(reward!=null && reward.ContainsKey("interval")){
			mesReward = new AdmobMessagesV2.ReceiveViewAdsRewardMessage(rewardKey,reward.GetInt("interval"));

			mesReward.addCallback(this).exe();
		}else{
			
		}
	}

	void request(){
		
		// Marks data as pending until the reply arrives, which blocks showAds meanwhile.
		this.isRequest = false;
		this.mesTime = new AdmobMessagesV2.GetUserViewAdsTimeMessage(this.rewardKey);
		for(int i=0;i<ViewAdsListObject.Count;i++){
			// Destroyed instances are removed in OnDestroy; the null check skips Unity objects
			// already destroyed but still listed.
			if(ViewAdsListObject[i]!=null){
				this.mesTime.addCallback(ViewAdsListObject[i]);	
			}
			
		}
		this.mesTime.exe();
	}

	#region display
	protected void setActiveObjectFly(bool active){
		if(this.object_fly!=null){
			this.object_fly.SetActive(active);	
		}
		
	}

	protected void setText(string text){
		if(this.time_text!=null){
			this.time_text.text = text;	
		}
		
	}

	protected bool isTimerNull(){
		return this.timer==null;
	}
	#endregion
	static List<ViewAdsUIController> ViewAdsListObject = new List<ViewAdsUIController>();
}
