/*
 * Fetches the member list of one clan from the server and hands it to a callback once. The
 * constructor registers a listener for every extension response and sends the request through
 * GlobalService.clanMember. The listener ignores responses whose command is not "clan_get_members"
 * or whose "ts" tag differs from the requested one. On the first match it removes itself, then
 * converts each entry of "arr" into a ClanMember.
 */
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class GetMemberClanTask
{
    private OnGetMember _callback;
    private string _clanTag;

    public GetMemberClanTask(string clanTag, OnGetMember callback)
    {
        _callback = callback;
        _clanTag = clanTag;
        startGet();
    }

    public void startGet()
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        GlobalService.clanMember(_clanTag);
    }

    /// <summary>
    /// Removing the listener is the only teardown; after this call no callback arrives for the
    /// pending request.
    /// </summary>
    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
    }

    private void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject outData = (ISFSObject)e.Params["params"];
        if ("clan_get_members".Equals(cmd))
        {
            if (outData.GetUtfString("ts").Equals(_clanTag))
            {
                cancel();
                List<ClanMember> list = new List<ClanMember>();
                ISFSArray arrMember = outData.GetSFSArray("arr");
                for (int i = 0; i < arrMember.Count; i++)
                {
                    ClanMember member = new ClanMember(arrMember.GetSFSObject(i));
                    list.Add(member);
                }
                _callback.OnReceiveMember(list);
            }

        }
    }
}
