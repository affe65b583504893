/*
 * Sends one "cs" query for clans whose create_time falls in a window that ends 24 hours before
 * server time and begins 120 hours before it. The reply is matched by its own request_id. The
 * listener is then removed and the array goes to the callback. An empty array is sent when the
 * reply has no "s".
 */
using System;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

public class SearchTaskTimeController
{
    public const string request_id = "clan_search_time";
    private long timeSearch;
    private OnSearchCallback callback;
    public searchStae state;

    private ISFSArray arr = SFSArray.NewInstance();

    public SearchTaskTimeController(long timeCurrent, OnSearchCallback callback)
    {
        this.timeSearch = timeCurrent;
        this.callback = callback;
    }

    public void startSearch()
    {
        SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        doSearchTime();
    }

    public void cancel()
    {
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        state = searchStae.normal;
    }

    private void doSearchTime()
    {
        // Both bounds come from the same serverTime reading minus GameUtils.hourToMilliseconds.
        // The window is therefore 96 hours wide.
        long fromTime = SmartFoxConnection.serverTime - GameUtils.hourToMilliseconds(120);
        long toTime = SmartFoxConnection.serverTime - GameUtils.hourToMilliseconds(24);

        string query = string.Format("'{0}:[{1} TO {2}]'", "create_time", fromTime, toTime);

        ISFSObject sfso = SFSObject.NewInstance();
        sfso.PutUtfString("ns", query);
        sfso.PutUtfString("request_id", request_id);
        state = searchStae.sending;
        SmartFoxConnection.send("cs", sfso, null);
    }

    private void OnExtensionResponse(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject o = (ISFSObject)e.Params["params"];
        // Only a "cs" reply carrying this task's request_id completes this task.
        if ("cs".Equals(cmd) && request_id.Equals(o.GetUtfString("request_id")))
        {
            state = searchStae.normal;
            // A missing or null "s" keeps the current arr, which starts as an empty array. The
            // callback therefore never receives null from this task.
            if(!o.ContainsKey("s") || o.IsNull("s"))
            {
            }
            else
            {
                arr = o.GetSFSArray("s");            
            }
            // Unsubscribing before the callback makes the task finish once. A repeated reply is
            // ignored.
            cancel();
            callBackResult();
        }
    }

    private void callBackResult()
    {
        if (callback != null)
        {
            callback.onSearchResult(arr);
        }
    }
}
