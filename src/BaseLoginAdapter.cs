/*
 * Base for the platform login strategies. A subclass's login builds a SmartFox LoginRequest and
 * passes it to sendLoginOK, which hands it to the splash controller; the controller then connects
 * and sends it.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using Sfs2X;

public class BaseLoginAdapter  {
	public string zone;
	protected SplashSceneController controller;

	public BaseLoginAdapter(SplashSceneController controller, string zone) {
		this.controller = controller;
		this.zone = zone;
	}

	/// <summary>
	/// By default the request has only an empty user name: no password, zone or client info.
	/// </summary>
	public virtual void login()
	{
		LoginRequest request = new LoginRequest("");
		sendLoginOK (request);
	}

	public void sendLoginOK(LoginRequest re) {
		controller.OnClientLoginOK(re);
	}

	protected void doSendLoginAsGuest(){
		string preTag = PreferenceManager.getPlayerTag();
		// The guest user name is "quick" plus the stored player tag, and it is just "quick" when
		// no tag is saved yet.
		string username = "quick"+ preTag;
		LoginRequest request = new LoginRequest(username, BattleConstant.loginPassword, zone, ClientInfo.getClientInfo());
		sendLoginOK (request);
	}
}
