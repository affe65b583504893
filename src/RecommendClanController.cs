/*
 * Fetches the suggested-clan list once and shares it with every screen that asks. The first
 * getRecommend sends a suggestion message. When that message completes, perform starts a
 * TopTaskController that fetches details for the listed tags. OnGetResult caches the resulting
 * array and pushes it to all registered callbacks. Later callers get the cache at once, callers
 * arriving mid-request are queued, and server responses reach the detail tasks through the static
 * onExtensionResponse.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class RecommendClanController : ICallbackPerform, OnGetTopTaskCallBack
{

    /// <summary>
    /// Created lazily by the instance getter. The static addTop and onExtensionResponse do nothing
    /// until it exists.
    /// </summary>
    private static RecommendClanController ins;
    public static RecommendClanController instance
    {
        get
        {
            if (ins == null)
            {
                ins = new RecommendClanController();
            }
            return ins;
        }
    }

    /// <summary>
    /// Non-null once a suggestion request has gone out. It stays set after data arrives, so no
    /// second request is sent. OnDisconnect clears it only while no data has come back.
    /// </summary>
    private ClanSuggestionMessages.GetClanSuggestionMessage mes;
    private TopTaskController getInfo;
    /// <summary>
    /// Cached detail array. Once it is set, getRecommend answers new callers synchronously.
    /// </summary>
    private ISFSArray arrData;

    private List<TopTaskController> list = new List<TopTaskController>();

    /// <summary>
    /// Listeners stay here until removeCallback. Every later callback() call notifies each of them
    /// again.
    /// </summary>
    private List<RecommendClanCallback> listCallback = new List<RecommendClanCallback>();

    /// <summary>
    /// Handles three cases. No request yet: queue the callback and send one. Data cached: answer at
    /// once without queuing. Request in flight: queue the callback and wait for callback().
    /// </summary>
    public void getRecommend(RecommendClanCallback callback)
    {
        if (mes == null)
        {
            listCallback.Add(callback);
            _getRecommend();
        }
        else if (arrData != null)
        {
            callback.callback(arrData);
        }
        else
        {
            listCallback.Add(callback);
        }
    }
    public void removeCallback(RecommendClanCallback callback)
    {
        listCallback.Remove(callback);
    }
    private void _getRecommend()
    {
        mes = new ClanSuggestionMessages.GetClanSuggestionMessage(50);
        mes.addCallback(this).exe();
    }
    private void _addTop(TopTaskController topTask)
    {
        list.Add(topTask);
    }
    public static void addTop(TopTaskController topTask)
    {
        if (ins != null)
        {
            ins._addTop(topTask);
        }
    }

    public static void onExtensionResponse(string cmd, ISFSObject o)
    {
        if (ins != null)
        {
            ins._onExtensionResponse(cmd, o);
        }
    }

    private void _onExtensionResponse(string cmd, ISFSObject o)
    {
        // A task in the remove state is pruned here. The i-- makes the element that shifts into
        // slot i get checked, not skipped.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].state == TopTaskState.remove)
            {
                list.RemoveAt(i);
                i--;
            }
            else
            {
                list[i].OnExtensionResponse(cmd, o);
            }
        }
    }

    /// <summary>
    /// Only the completed suggestion message is handled. Its listClan goes to a TopTaskController
    /// that asks "clan_get_info" for the listed fields under "clan_tag_arr". The task carries the
    /// SearchClan tab name as its state tag.
    /// </summary>
    public void perform(object o)
    {
        if (o == mes)
        {
            ISFSArray needInfo = SFSArray.NewInstance();
            needInfo.AddUtfString("ns");
            needInfo.AddUtfString("quota");
            needInfo.AddUtfString("ts");
            needInfo.AddUtfString("li");
            needInfo.AddUtfString("members");
            needInfo.AddUtfString("ds");
            needInfo.AddUtfString("pi");
            needInfo.AddUtfString("scroll");
            needInfo.AddUtfString("ti");
            needInfo.AddUtfString("eti");

            needInfo.AddUtfString("required_lv");
            needInfo.AddUtfString("required_vp");

            needInfo.AddUtfString("atk_cam_id");
            needInfo.AddUtfString("def_end");
            needInfo.AddUtfString("camp_id");
            needInfo.AddUtfString("cam_end");

            getInfo = new TopTaskController(mes.listClan, "clan_tag_arr", needInfo, "clan_get_info", this, ClanDialog.tabs.SearchClan.ToString());
            // Registered before startGet so that responses forwarded by onExtensionResponse can
            // reach the task.
            addTop(getInfo);
            getInfo.startGet();
        }
    }

    public void OnGetResult(ISFSObject result, string state)
    {
        // Accepts only results tagged with the SearchClan tab name, which is the state this class
        // gave its own detail task.
        if (ClanDialog.tabs.SearchClan.ToString().Equals(state))
        {
            arrData = result.GetSFSArray("arr");
            callback();
        }
    }

    public void OnFinishGetResult()
    {
        
    }

    public void callback()
    {
        for (int i = 0; i < listCallback.Count; i++)
        {
            listCallback[i].callback(arrData);
        }
    }

    /// <summary>
    /// Drops pending detail tasks on disconnect. Once arrData has arrived it and mes are kept, so
    /// later getRecommend calls never send a new request; otherwise mes is cleared so the next call does.
    /// </summary>
    public void OnDisconnect()
    {
        list.Clear();
        if (arrData == null)
        {
            mes = null;
        }
    }
}
