/*
 * Lazily builds one shared SFSObject that describes the client: app version, platform, bundle id,
 * language, OS and a client clock reading. Every LoginRequest passes it as its parameters. The
 * clock value is taken once, on first use, and is also written to RuntimeCenterData, so later
 * logins resend that first time.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ClientInfo {
	private static ClientInfo ins;

	private ISFSObject clientInfo;
	public string bundleId;
	private ClientInfo(){
		this.clientInfo = SFSObject.NewInstance();
		this.clientInfo.PutUtfString ("v", Application.version);
		this.clientInfo.PutUtfString ("p", getPlatform());

		// One specific identifier is reported under a different bundle id; any other identifier is
		// sent unchanged.
		if ("com.risingwarriors".Equals (Application.identifier)) {
			bundleId = "com.lanvono.pelvino.appstore.ios.risingwarriors";
		} else {
			bundleId = Application.identifier;
		}
		this.clientInfo.PutUtfString ("bundleid", bundleId);
		this.clientInfo.PutUtfString ("l", getLanguage());
		this.clientInfo.PutUtfString ("o", SystemInfo.operatingSystem);

		// add client time here 
		var clientTime = GameUtils.getCurrentTimeJava();
		RuntimeCenterData.clientLoginTime = clientTime;
		this.clientInfo.PutLong("client_gmt",clientTime);
	}


	public static ClientInfo getIns(){
		if (ins == null) {
			ins = new ClientInfo ();
		}
		return ins;
	}

	public static ISFSObject getClientInfo(){
		return getIns ().clientInfo;
	}

	/// <summary>
	/// Any player that is not Android, iPhone or WebGL, the editor included, reports "desktop".
	/// </summary>
	private string getPlatform(){
		string platform = "desktop";
		if (Application.platform == RuntimePlatform.Android) {
			platform = "android";
		}else if (Application.platform == RuntimePlatform.IPhonePlayer){
			platform = "ios";
		}else if (Application.platform == RuntimePlatform.WebGLPlayer){
			platform = "webgl";
		}
		return platform;
	}

	private string getLanguage(){
		return "en";
	}


}
