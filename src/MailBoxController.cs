/*
 * Keeps a process-wide mail controller, created lazily through instance. setConnection attaches an
 * extension response listener to the given SmartFox client and marks it initialized, which MailBox
 * polls. On the "inbox_reward_receive" command, the response's "mails" array replaces
 * RuntimeCenterData.mails, and the mail icon refreshes if it exists. OnConnectionLost clears both
 * the instance and the flag, so the next access builds a new one.
 */
using UnityEngine;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using SmartFoxClientAPI;

public class MailBoxController
{
    Sfs2X.SmartFox sfs;

	private static MailBoxController _instance = null;

	private bool _isInit = false;

    public MailBoxController()
    {
    }

    public bool isInit
    {
		get
		{
			return _isInit;
		}
    }

	public static MailBoxController instance{
		get{
			if (_instance == null) {
				_instance = new MailBoxController ();
			}
			return _instance;
		}
	}
		

	public void setConnection(Sfs2X.SmartFox sfs){
        this.sfs = sfs;
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, new EventListenerDelegate(onExtension));

        // The flag is raised only after the listener is attached, so a poller seeing true knows
        // responses will be handled.
        _isInit = true;
    }

	private void onExtension(BaseEvent e){
		string cmd = (string) e.Params [ "cmd" ];
		ISFSObject o = (ISFSObject) e.Params [ "params" ];

		// Any other command is ignored here.
		if ("inbox_reward_receive".Equals (cmd)) {
			handleRewardReceive (o);
		} 
	}

	private void handleRewardReceive(ISFSObject o){
		RuntimeCenterData.mails = o.GetSFSArray ("mails");
		if (MailTotalIcon.getIns () != null) {
			MailTotalIcon.getIns ().updateUI ();
		}
	}

    public void OnConnectionLost()
    {
        _instance = null;
        _isInit = false;
    } 
}
