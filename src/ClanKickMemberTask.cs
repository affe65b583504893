/*
 * Removes a member from the clan over the shared SmartFox connection. The constructor registers
 * listeners and then sends a clanLeave request with the member's tag. When a clanLeave response
 * arrives, the listeners are dropped, a kick notice naming the member and the current user is
 * posted to clan chat, and the member list and clan info are requested again. A lost connection
 * also drops the listeners.
 */
using System;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

public class ClanKickMemberTask 
{
	private SmartFox sfs;
	private ClanMember memberKicked;

	public ClanKickMemberTask (ClanMember memberKicked)
	{
        this.memberKicked = memberKicked;
		// Listeners are attached before the request goes out, so the reply cannot arrive before
		// anything is listening for it.
		setConnection ();
		KickMember ();
	}
	
	private void setConnection()
	{
		sfs = SmartFoxConnection.getConnection();
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);

	}

    private void KickMember()
    {
        GlobalService.clanLeave(memberKicked.memberTag);
    }

    private void onExtensionResponse(BaseEvent evt)
	{
        string commandName = (string)evt.Params["cmd"];
        ISFSObject dataObject = (ISFSObject)evt.Params["params"];
        if (dataObject == null)
        {
            dataObject = SFSObject.NewInstance();
        }
        // Replies for any other command are ignored, and the listeners stay attached.
        if (commandName.Equals("clanLeave"))
        {
            removeListener();
            GlobalService.sendClanChat(
                new ClanKickedNotificationAdapter(memberKicked.memberName, UserController.getUserNickname(SmartFoxConnection.getMe())).getText());
            GlobalService.clanMember(ClanManager.instance.getClanTag());
            ClanManager.instance.getClanInfo(ClanManager.instance.getClanTag());
        }
    }

    void OnConnectionLost(BaseEvent evt)
    {
        removeListener();
    }

    private void removeListener()
    {
        if (sfs != null)
        {
            sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
            sfs.RemoveEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
        }
    }
}
