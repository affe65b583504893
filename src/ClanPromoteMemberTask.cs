/*
 * Sends one role-change request for a member over the shared SmartFox connection and runs an
 * optional callback once the server answers. The constructor attaches listeners and sends the
 * request at once. On a clanPromote response it notifies MyClanInfo, detaches the listeners and
 * then invokes the callback, which is how ClanDemoteLeaderToMemberTask chains its second request.
 * A lost connection only detaches the listeners, so the callback never runs.
 */
using System;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine.Events;

public class ClanPromoteMemberTask 
{
	private SmartFox sfs;

    private ClanMember memberPromoted;
    private int newRole;
    private UnityAction action;

    public ClanPromoteMemberTask (ClanMember memberPromoted, int newRole, UnityAction action)
	{
        this.memberPromoted = memberPromoted;
        this.newRole = newRole;
        this.action = action;
        setConnection ();
		promoteMember ();
	}
	
	private void setConnection()
	{
		sfs = SmartFoxConnection.getConnection();
		sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);

	}

    private void promoteMember()
    {
        GlobalService.getClanPromoteMember(memberPromoted, newRole);
    }

    private void onExtensionResponse(BaseEvent evt)
	{
        string commandName = (string)evt.Params["cmd"];
        ISFSObject dataObject = (ISFSObject)evt.Params["params"];
        if (dataObject == null)
        {
            dataObject = SFSObject.NewInstance();
        }
        if (commandName.Equals("clanPromote"))
        {
            MyClanInfo.instance.notifyMemberItemCallback();
            removeListener();
            // The action may be null, as it is for the second step of the leader hand-over.
            if (action != null)
                action.Invoke();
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
