/*
 * iOS login, following the same order as the Android adapter. It reuses a saved guest or Game
 * Center session, otherwise uses a Game Center user who is already signed in, otherwise asks for
 * sign-in. A failed sign-in falls back to guest at once. The user name is "gc" plus JSON that
 * holds only the id.
 */
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class IOSGameCenterLoginAdapter:BaseLoginAdapter{

	public IOSGameCenterLoginAdapter(SplashSceneController controller,string zone) : base(controller, zone){
	}

	public override void login()
	{
		string loginType = PreferenceManager.getLoginType();
		string thirdPartyId = PreferenceManager.getThirdPartyId();
		if (
			"quick".Equals(loginType)
			&&!string.IsNullOrEmpty(PreferenceManager.getPlayerTag())
			){
			doSendLoginAsGuest();
		}else if (
			"gc".Equals (loginType)
			&&!string.IsNullOrEmpty(thirdPartyId)
		){
			doSendLoginByAppleID();
		}else if (Social.localUser.authenticated) {
			PreferenceManager.saveThirdPartyId (Social.localUser.id);
			doSendLoginByAppleID ();
			new WelcomeNotifycationAdapter (String.Empty).show ();
		} else {
			Social.localUser.Authenticate((bool success) => {
				if(success){
					PreferenceManager.saveThirdPartyId (Social.localUser.id);
					doSendLoginByAppleID ();

				}else{
					// There is no retry or dialog here: one failed authentication goes directly to
					// a guest login.
					doSendLoginAsGuest();
				}
			});
		}
	}

	/// <summary>
	/// Unlike the Google path, the request carries only the third-party id and never the earlier
	/// player tag.
	/// </summary>
	private void doSendLoginByAppleID(){
		var thirdPartyId = PreferenceManager.getThirdPartyId ();
		var data = new SFSObject ();
		data.PutUtfString ("id", thirdPartyId);

		var userName = "gc" + data.ToJson();
		var request =new LoginRequest(userName,BattleConstant.loginPassword,zone,ClientInfo.getClientInfo());
		sendLoginOK(request);
	}
}
