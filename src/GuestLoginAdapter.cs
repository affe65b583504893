/*
 * Login strategy that always logs in as a guest under the stored player tag.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class GuestLoginAdapter:BaseLoginAdapter{

	public GuestLoginAdapter(SplashSceneController controller,string zone) : base(controller, zone){
	}

	public override void login()
	{
		doSendLoginAsGuest();
	}
}
