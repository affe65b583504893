/*
 * Android login. It picks one of four paths: a saved guest session, a saved Google id, a Play
 * Games user who is already signed in, or an interactive sign-in. Google logins put the
 * third-party id, plus any earlier player tag, into JSON after a "gg" prefix in the user name. A
 * failed sign-in is retried once without asking. After that, a dialog lets the user retry or
 * continue as a guest. retryCount is only ever incremented, so any later failure goes straight to
 * the dialog.
 */
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine;

public class GoogleServiceLoginAdapter : BaseLoginAdapter{

	/// <summary>
	/// Counts silent sign-in retries; it decides between retrying, showing the dialog and tracking
	/// a recovered login.
	/// </summary>
	private int retryCount;

	public GoogleServiceLoginAdapter(SplashSceneController controller,string zone) : base(controller, zone){
	}

	public override void login()
	{
		// Play Games has to be activated as the Social platform before Social.localUser is used
		// below; the loader ignores repeat calls.
		PlayGamesPlatformLoader.instance.load ();

		string loginType = PreferenceManager.getLoginType();
		string thirdPartyId = PreferenceManager.getThirdPartyId();
		// The saved login type picks the path. "quick" with a stored tag reconnects as a guest,
		// and "gg" with a stored id skips Play Games sign-in altogether.
		if (
			"quick".Equals(loginType)
			&&!string.IsNullOrEmpty(PreferenceManager.getPlayerTag())
			){
			doSendLoginAsGuest();
		}else if (
			"gg".Equals (loginType)
		    &&!string.IsNullOrEmpty(thirdPartyId)
		){
			doSendLoginByGoogleID();
		}	else if (Social.localUser.authenticated) {
			PreferenceManager.saveThirdPartyId (Social.localUser.id);
			doSendLoginByGoogleID ();
			new WelcomeNotifycationAdapter (String.Empty).show ();
		} else {

			Social.localUser.Authenticate((bool success) => {
				if(success){
					PreferenceManager.saveThirdPartyId (Social.localUser.id);
					doSendLoginByGoogleID ();
					// A success while retryCount is above zero came after the silent retry, so it
					// is tracked as a recovered login.
					if(retryCount >0){
						new RetryLoginOKTracking().tracking();
					}
				}else{
					// The first failure re-enters login once; every later failure shows the
					// dialog.
					if(retryCount==0){
						retryCount ++;
						login();
					}else{
						// show popup, allow user to retry or use guest account
						GoogleAccountAlertDialog.show(PGSUtils.IsPlayServicesAvailable().ToString(), isGoogle =>{
							if(isGoogle){
								login();
							}else {
								doSendLoginAsGuest();
							}
						});

					}
				}
			});
		}

	}


	/// <summary>
	/// Reads the id saved by login or by a previous server reply, and adds the player tag when one
	/// exists so it travels with the Google id.
	/// </summary>
	private void doSendLoginByGoogleID(){
		var thirdPartyId = PreferenceManager.getThirdPartyId ();
		var data = new SFSObject ();
		data.PutUtfString ("id", thirdPartyId);
		string pre_Id = PreferenceManager.getPlayerTag();
		if (!string.IsNullOrEmpty (pre_Id)) {
			data.PutUtfString ("player_tag", pre_Id);
		}
		// For example, id "abc" with tag "t1" gives "gg" followed by the object's JSON, which
		// holds both id and player_tag.
		var userName = "gg" + data.ToJson();
		var request =new LoginRequest(userName,BattleConstant.loginPassword,zone,ClientInfo.getClientInfo());
		sendLoginOK(request);
	}

	public class PlayGamesPlatformLoader{
		private static PlayGamesPlatformLoader _instance;
		private bool _isLoaded;

		private PlayGamesPlatformLoader(){}

		public static PlayGamesPlatformLoader instance{
			get{
				if(_instance ==null){
					_instance = new PlayGamesPlatformLoader ();
				}
				return _instance;
			}
		}

		/// <summary>
		/// The flag is set before Activate, so later login calls skip activation.
		/// </summary>
		public void load(){
			if (!_isLoaded) {
				_isLoaded = true;
				UnityEngine.Debug.Log ("PlayGamesPlatform.Activate ");
				PlayGamesPlatform.DebugLogEnabled = true;
				PlayGamesPlatform.Activate ();
			}
		}

	}
	/// <summary>
	/// source from com.google.android.gms.common.ConnectionResult (exact value from google play service 10.0)
	/// </summary>
	public enum ConnectionResult{
		SUCCESS = 0,
		SERVICE_MISSING = 1,
		SERVICE_VERSION_UPDATE_REQUIRED = 2,
		SERVICE_DISABLED = 3,
		SERVICE_UPDATING  = 18,
		SERVICE_INVALID =9,
		UNKNOW = -1
	}

	public class PGSUtils
	{
		public static ConnectionResult IsPlayServicesAvailable()
		{
			AndroidJavaClass objClass;
			AndroidJavaObject objInstance, objActivity;

			objClass = new AndroidJavaClass ("com.google.android.gms.common.GoogleApiAvailability");
			objInstance = objClass.CallStatic<AndroidJavaObject> ("getInstance");
			objClass = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			objActivity = objClass.GetStatic<AndroidJavaObject> ("currentActivity");

			int result = objInstance.Call<int> ("isGooglePlayServicesAvailable",objActivity);

			// Translates the integer code from Play Services into the enum. Any code not listed
			// becomes UNKNOW.
			if (result == 3) {
				return ConnectionResult.SERVICE_DISABLED;
			} else if (result == 9) {
				return ConnectionResult.SERVICE_INVALID;
			} else if (result == 1) {
				return ConnectionResult.SERVICE_MISSING;
			}else if (result == 18) {
				return ConnectionResult.SERVICE_UPDATING;
			}else if (result == 2) {
				return ConnectionResult.SERVICE_VERSION_UPDATE_REQUIRED;
			}else if (result == 0) {
				return ConnectionResult.SUCCESS;
			}else{
				return ConnectionResult.UNKNOW;
			}


		}
	}
}
