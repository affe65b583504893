/*
 * Holds the player's single-arena state, filled from SmartFox extension responses: the
 * leaderboard, points, turns and event times. setConnection registers onExtension and asks for the
 * leaderboard, and onExtension routes each response by its cmd string. A battle response either
 * opens the battle scene directly or goes to a continuation stored when the request was sent.
 */
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using System.Collections.Generic;

public class SingleArenaController
{
    private static SingleArenaController _instance;

    /// <summary>
    /// Created on first access; onConnectionLost clears it so the next access starts from empty
    /// state.
    /// </summary>
    public static SingleArenaController instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new SingleArenaController();
            }
            return _instance;
        }
    }

    private SmartFox sfs;

    private List<TopSingleArena> _topPlayerList = new List<TopSingleArena>();
    
    private long _startTime;
    private long _endTime;    
    private int _point;
    /// <summary>
    /// Written by both the leaderboard response and the battleEnd response.
    /// </summary>
    public int turn;
    /// <summary>
    /// Whole seconds; TopSingleArenaDialog counts it down through the setter.
    /// </summary>
    private long _remainTimeInSecond;

    public List<TopSingleArena> topPlayerList
    {
        get
        {
            return _topPlayerList;
        }
    }

    public long startTime
    {
        get { return _startTime; }
    }

    public long endTime
    {
        get { return _endTime; }
    }

    public int point
    {
        get
        {
            return _point;
        }

        set
        {
            _point = value;
        }
    }

    public long remainTimeInSecond
    {
        get
        {
            return _remainTimeInSecond;
        }

        set
        {
            _remainTimeInSecond = value;
        }
    }

    public bool isStarting
    {
        get; private set;
    }

    /// <summary>
    /// False from initRequest until a leaderboard response arrives; TopSingleArenaDialog polls it
    /// before it reads any other field.
    /// </summary>
    public bool isInit
    {
        get; private set;
    }

    public ContinueBattleAction continueBattleAction
    {
        get; private set;
    }

    /// <summary>
    /// Registers the listener before requesting, so the leaderboard response reaches onExtension.
    /// </summary>
    public void setConnection(SmartFox sfs)
    {
        this.sfs = sfs;
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtension);
        this.isStarting = false;
        initRequest();
    }

    public void initRequest()
    {
        GlobalService.getSingleArenaLeaderboard();
        isInit = false;
    }

    public static void onConnectionLost()
    {
        _instance = null;
    }

    /// <summary>
    /// The stored action decides how the arena_single response is used; the request carries no
    /// parameters.
    /// </summary>
    public void battleScoutSingleArena(ContinueBattleAction action = null)
    {
        continueBattleAction = action;
        SFSObject param = SFSObject.NewInstance();
        SmartFoxConnection.send("arena_single", param);
    }

    public void sendEndBattle(int landId, BattleType battleType, int difficult)
    {
        GlobalService.battleEndSingleArena(landId, (int)battleType, difficult);
    }

    /// <summary>
    /// Missing params become an empty object so handlers never get null; unknown commands are
    /// ignored.
    /// </summary>
    private void onExtension(BaseEvent e)
    {
        string cmd = (string)e.Params["cmd"];
        ISFSObject data = (ISFSObject)e.Params["params"];
        if (data == null)
        {
            data = SFSObject.NewInstance();
        }
        if ("as_leaderboard".Equals(cmd))
        {
            HandleLeaderboard(data);
        }
        else if ("arena_single".Equals(cmd))
        {
            HandleBattleDataGet(data);
        }
        else if ("battleEnd".Equals(cmd))
        {
            handleEndBattle(data);
        }
    }
    private void HandleLeaderboard(ISFSObject o)
    {
        setLeaderboard(o);
        _point = o.GetInt("sa_point");
        turn = o.GetInt("sa_turn");        
        _startTime = o.GetLong("start_t");
        _endTime = o.GetLong("end_t");
        // Converts milliseconds to whole seconds with truncation, so 90500 becomes 90.
        _remainTimeInSecond = o.GetLong("remain_time") / 1000;
        isStarting = o.GetBool("is_starting");
        // Set last, so pollers only see isInit after every field is filled.
        isInit = true;
    }

    /// <summary>
    /// Rebuilds the list in array order, which the dialog shows as the ranking.
    /// </summary>
    private void setLeaderboard(ISFSObject o)
    {
        ISFSArray topPlayer = o.GetSFSArray("sa_top");
        _topPlayerList.Clear();
        ISFSObject playerData;
        TopSingleArena item;
        for (int i = 0; i < topPlayer.Count; i++)
        {
            playerData = topPlayer.GetSFSObject(i);
            item = new TopSingleArena(playerData);
            _topPlayerList.Add(item);
        }
    }

    private void HandleBattleDataGet(ISFSObject battleData)
    {
        var env = RuntimeCenterData.createEnvironment();
        battleData.PutSFSObject("environment", env);

        // Without a continuation the battle opens directly; otherwise the data goes to the action,
        // which is then cleared so the next response opens the battle normally.
        if (continueBattleAction == null)
        {
            battleData.PutBool("changeQtiUnit", false);
            RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(battleData);
            ScreenManager.ShowBatleScene();
        }
        else
        {
            continueBattleAction.doAction(battleData);
            continueBattleAction = null;
        }
    }

    /// <summary>
    /// Refreshes points and turns only; the times and the leaderboard keep their values.
    /// </summary>
    protected void handleEndBattle(ISFSObject o)
    {
        point = o.GetInt("sa_point");
        turn = o.GetInt("sa_turn");
    }
}
