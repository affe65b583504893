/*
 * Keeps one shared, lazily created controller that asks the server for a clan campaign's replays.
 * When the matching response arrives it rebuilds the cached replay list and hands it to at most
 * one registered callback. sendGetReplay clears isGetData and onExtensionResponse sets it again
 * once the list is rebuilt, so callers can poll the flag between request and reply.
 * saveBattleReplay sends the same identifying fields plus the battle JSON.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class CampaignReplayController  {

    private static CampaignReplayController _instance;

    private CampaignReplayController() {
        replayList = new List<ReplayData>();
    }

    /// <summary>
    /// Created on first access; every later call returns the same instance.
    /// </summary>
    public static CampaignReplayController instance {
        get {
            if (_instance == null) {
                _instance = new CampaignReplayController();
            }
            return _instance;
        }
    }

    public bool isGetData { get; private set; }

    public List<ReplayData> replayList { get; private set; }

    public void onExtensionResponse(string cmd, ISFSObject data) {
        if ("get_campaign_replay".Equals(cmd)) {
            // Replaces rather than appends, because each response carries the whole list.
            replayList.Clear();
            var replays = data.GetSFSArray("arr");
            ReplayData replay = null;
            for (int i = 0; i < replays.Count; i++) {
                replay = new ReplayData(replays.GetSFSObject(i));
                replayList.Add(replay);
            }
            if (onReceivedReplayListAction != null) {
                // The callback runs before isGetData turns true, so inside it the flag still reads
                // false.
                onReceivedReplayListAction(replayList);
            }
            isGetData = true;
        }
    }

    private Action<List<ReplayData>> onReceivedReplayListAction;
    /// <summary>
    /// There is a single slot: a second call replaces the earlier callback instead of adding to it.
    /// </summary>
    public void addCallbackAction(Action<List<ReplayData>> callback) {
        this.onReceivedReplayListAction = callback;
    }

    public void removeCallbackAction() {
        this.onReceivedReplayListAction = null;
    }

    public void sendGetReplay(string clanTag, int campaignId, long campaignTime) {
        ISFSObject data = SFSObject.NewInstance();
        data.PutUtfString("ts", clanTag);
        data.PutInt("v", BattleVersion.BATTLE_VERSION);
        data.PutInt("camp_id", campaignId);
        data.PutLong("time", campaignTime);
        SmartFoxConnection.send("get_campaign_replay", data);
        isGetData = false;
    }

    public void saveBattleReplay(string clanTag, int campaignId, long campaignTime, string battleJson) {
        ISFSObject data = SFSObject.NewInstance();
        data.PutUtfString("ts", clanTag);
        data.PutInt("v", BattleVersion.BATTLE_VERSION);
        data.PutInt("camp_id", campaignId);
        data.PutLong("time", campaignTime);
        data.PutUtfString("rep", battleJson);
        SmartFoxConnection.send("save_campaign_replay", data);
    }
    
    public void onConnectionLost() {
        replayList.Clear();
    }

}
