/*
 * Keeps one SmartFox client per process on a lazily created GameObject that survives scene loads,
 * and gives static helpers that read the logged-in user's tag, currencies, clan and level through
 * UserController, returning empty, zero or false when nobody is logged in. Once setConnection
 * hands it a client and registers its listeners, Update pumps that client's event queue every
 * frame. The login event passes the same client to the game's managers and starts a repeating
 * keep-alive. Each extension response is split into a command string and a payload, a few global
 * commands are handled here, and then the pair goes to every feature controller. On connection
 * loss the keep-alive stops, listeners are removed, dependent controllers are notified, the splash
 * scene or a network dialog is shown and the client reference is cleared, so a new client must be
 * set before the helpers report a connection again.
 */
using UnityEngine;
using Sfs2X.Core;
using Sfs2X.Requests;
using Tapdaq;
using Sfs2X.Entities;
using System;
using Sfs2X;
using Sfs2X.Entities.Data;
using Sfs2X.Util;
using System.Collections.Generic;
using Sfs2X.Exceptions;

public class SmartFoxConnection : MonoBehaviour
{
	/// <summary>
	/// Set only by getIns; isConnected and isLoggedIn read it directly, so they report false until
	/// getIns has run at least once.
	/// </summary>
	private static SmartFoxConnection instance;
    /// <summary>
    /// Copied into serverTime when the login event arrives; nothing in this class assigns it, so it
    /// has to be set before login completes.
    /// </summary>
    public long serverLoginTime;
    /// <summary>
    /// Null until setConnection is called, and set back to null by OnConnectionLost and
    /// OnApplicationQuit.
    /// </summary>
    private SmartFox sfs;

    public interface INetworkObject {
        void send();
    }

    /**
     * Create a singleton instance of this class
     * */
    public static SmartFoxConnection getIns() {
        // Creates the holder object on first use and marks it DontDestroyOnLoad so the client, its
        // listeners and the Update pump outlive scene changes; sfs stays null until setConnection.
        if (null == instance) {
            GameObject t = new GameObject();
            t.name = "SmartFoxConnection";
            DontDestroyOnLoad(t);
            instance = t.AddComponent<SmartFoxConnection>();
        }
        return instance;
    }

    /// <summary>
    /// Latest known server time: seeded from serverLoginTime on login, then overwritten by the
    /// server_time field of keep_connection replies and the t field of server_time replies.
    /// </summary>
    public static long serverTime {
        get; private set;
    }

    /**
     * If null connection, it is not working
     * */
    public static User getMe() {
        // Checking login first means callers get null instead of touching a missing client or an
        // unset MySelf.
        if (isLoggedIn()) {
            return getConnection().MySelf;
        }
        return null;
    }

    /**
     * If null connection, it is not working
     * */
    public static SmartFox getConnection() {
        // Creates the singleton if needed, so the instance is never null here, but the client it
        // returns may still be null.
        return getIns().sfs;
    }

    /**
     * disconnect with server
     * */
    public static void disconnect() {
        // Needs a client from setConnection; after this call the client is neither connected nor
        // connecting, so the next Update runs OnConnectionLost.
        getIns().sfs.Disconnect();
    }

    /**
     * Get player tag, empty if you not login
     * */
    public static string playerTag {
        get {
            if (isLoggedIn()) {
                User me = getMe();
                // The SmartFox user name is used as the player tag.
                return me.Name;
            }
            return string.Empty;
        }
    }

    /**
     * Get nick name, empty if you not login
     * */
    public static string nickname {
        get {
            if (isLoggedIn()) {
                return UserController.getUserNickname(getMe());
            }
            return string.Empty;
        }
    }

    /**
     * Get diamond, maybe 0 if you not login
     * */
    public static int diamond {
        get {
            if (isLoggedIn()) {
                return UserController.getUserDiamond(getMe());
            }
            return 0;
        }
    }

    /**
     * Get gold, maybe 0 if you not login
     * */
    public static int gold {
        get {
            if (isLoggedIn()) {
                return UserController.getUserGold(getMe());
            }
            return 0;
        }
    }

    /**
     * Get gold quota, maybe 0 if you not login
     * */
    public static int goldQuota {
        get {
            if (isLoggedIn()) {
                return UserController.getUserGoldQuota(getMe());
            }
            return 0;
        }
    }

    public static string clanTag {
        get{
            if (isLoggedIn()) {
                return UserController.getUserClanTag(getMe());
            }
            return string.Empty;
        }
    }

    /**
     * Get has builder, maybe false if you have not login yet
     * */
    public static bool hasBuilder {
        get {
            if (isLoggedIn()) {
                return UserController.hasUserBuilder(getMe());
            }
            return false;
        }
    }

    /**
     * Check diamond, mainly is used when you want upgrade or buy an item
     * */
    public static bool isEnoughDiamond(int diamondCost) {
        // The resource checks compare by subtraction: with 50 diamonds a cost of 50 gives 0 and
        // returns true, while a cost of 51 gives -1 and returns false.
        bool check = true;
        if (!check) {
            Debug.LogErrorFormat("Not allow check resource at client. Please check this case carefully!");
        }
        int userDiamond = UserController.getUserDiamond(getMe());
        if (check && userDiamond - diamondCost < 0) {
            return false;
        }
        return true;
    }

    /**
     * Check gold, mainly is used when you want upgrade or buy an item
     * */
    public static bool isEnoughGold(int goldCost) {
        bool check = true;
        if (!check) {
            Debug.LogErrorFormat("Not allow check resource at client. Please check this case carefully!");
        }
        // Same rule as isEnoughDiamond, applied to gold.
        int userGold = UserController.getUserGold(getMe());
        if (check && userGold - goldCost < 0) {
            return false;
        }
        return true;
    }

    /**
     * Check power stone, mainly is used when you want upgrade or buy an item
     * */
    public static bool isEnoughPowerStone(int powerStone) {
        bool check = true;
        if (!check) {
            Debug.LogErrorFormat("Not allow check resource at client. Please check this case carefully!");
        }
        // Same rule as isEnoughDiamond, applied to power stone.
        int userPowerStone = UserController.getUserPowerStone(getMe());
        if (check && userPowerStone - powerStone < 0) {
            return false;
        }
        return true;
    }

    /**
     * Check clan has some one or not
     * */
    public static bool haveClan {
        get {
            // Built on clanTag, so it is also false when nobody is logged in.
            return !string.IsNullOrEmpty(clanTag);
        }
    }

    public static int playerLevel {
        get {
            if (isLoggedIn()) {
                // The level is not stored as such; it is derived from the XP total by
                // UserController.convert2Lv.
                int xp = UserController.getUserXP(getMe());
                return UserController.convert2Lv(xp);
            }
            return 0;
        }
    }

    // send message to server, will process at server side
    public static void send(string cmd, ISFSObject o, Room r = null) {
        // With no client the request is dropped and nothing is reported; a null room sends it to
        // the zone-level extension instead of a room extension.
        if (getConnection() != null) {
            ExtensionRequest request = new ExtensionRequest(cmd, o, r);
            getConnection().Send(request);
        }
    }

    /// <summary>
    /// Sets the connection.
    /// </summary>
    /// <param name="sfs">Sfs.</param>
    public void setConnection(SmartFox sfs)
    {
        // Must run before any events arrive: Update only pumps events, and the static helpers only
        // report a connection, once sfs is set.
        setSFS(sfs);
    }

    ///<summary>
    /// Determines whether this instance is connected.
    ///</summary>
    ///<returns>
    /// <c>true</c> if this instance is connected; otherwise, <c>false</c>.
    ///</returns>
    public static bool isConnected()
    {
        // Reads the field instead of calling getIns, so checking the connection never creates the
        // singleton.
        return instance != null && instance.sfs != null && instance.sfs.IsConnected;
    }

    /// <summary>
    /// Determines whether this instance is logged in.
    /// </summary>
    /// <returns><c>true</c> if this instance is logged in; otherwise, <c>false</c>.</returns>
    public static bool isLoggedIn()
    {
        if (isConnected())
        {
            // SmartFox sets MySelf only after a successful login, so a connected but not yet
            // logged-in client counts as logged out.
            return instance.sfs.MySelf != null;
        }
        return false;
    }

    /// <summary>
    /// Sets the sf.
    /// </summary>
    /// <param name="sfs">Sfs.</param>
    private void setSFS(SmartFox sfs)
    {
        this.sfs = sfs;
        // Register all the delegates for the events we are interested in
        this.sfs.AddEventListener(SFSEvent.CONNECTION, OnConnection);
        this.sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
        this.sfs.AddEventListener(SFSEvent.ROOM_JOIN, OnRoomJoin);
        this.sfs.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnRoomJoinError);
        this.sfs.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariablesUpdate);
        this.sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
        this.sfs.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, OnUserVariablesUpdate);
        this.sfs.AddEventListener(SFSEvent.USER_EXIT_ROOM, OnUserExitRoom);
        this.sfs.AddEventListener(SFSEvent.LOGIN, onLogin);
    }
	// Event listner or handling something

	public  static void AddEventListener(string eventType, EventListenerDelegate e) {
		// Does nothing when no client exists yet; the listener is not kept for a later client.
		if(getConnection() != null){
			getConnection().AddEventListener(eventType,e);
		}
	}
	public  static void RemoveEventListener(string eventType, EventListenerDelegate e) {
		if(getConnection() != null){
			getConnection().RemoveEventListener(eventType,e);
		}
	}

    private void onLogin(BaseEvent e)
    {
        // serverTime starts from serverLoginTime and is refreshed later by keep_connection and
        // server_time replies.
        SmartFoxConnection.serverTime = serverLoginTime;
        // Each manager gets the same client so it can register its own listeners;
        // RemoveAllEventListeners in OnConnectionLost removes those too.
        SingleArenaController.instance.setConnection(sfs);
        GlobalChatManager.getIns().initGlobalChat();
        BuildingManager.instance.setConnection(sfs);
        UnitManager.instance.setConnection(sfs);
        SpellManager.instance.setConnection(sfs);
		HeroManager.instance.setConnection(sfs);
		MailBoxController.instance.setConnection(sfs);

		// Cancelling first keeps a repeated login from stacking a second timer; the keep-alive
		// starts 60 seconds after login and repeats every 30 seconds.
		CancelInvoke("sendKeepConnectionCommand");
		InvokeRepeating("sendKeepConnectionCommand",60,30);
    }

	public void sendKeepConnectionCommand(){
		if(sfs != null){
			// The reply comes back under the same command and carries server_time, which
			// OnExtensionResponse stores in serverTime.
			SmartFoxConnection.send ("keep_connection", SFSObject.NewInstance ());
		}
	}

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        // SmartFox queues incoming events until ProcessEvents is called, so every listener
        // callback runs here on Unity's main thread.
        if (sfs != null && sfs.IsConnected)
        {
            sfs.ProcessEvents();
        } else if (sfs != null && !sfs.IsConnected && !sfs.IsConnecting) {
            OnConnectionLost(null);
        }

        // Runs every frame whatever the connection state.
        ReinforcementController.instance.updateMe();
    }

    /// <summary>
    /// Raises the application pause event.
    /// </summary>
    /// <param name="focused">Focused.</param>
    public void OnApplicationPause(bool focused)
    {
        // The ad and social pause hooks run first, whether or not the game is connected.
        AdManager.OnApplicationPause(focused);
        FacebookController.onApplicationPause(focused);
        // Unity passes true here when the application is paused; outside the splash scene, a
        // missing network or server connection then sends the player back to the splash scene.
        if (focused && !ScreenManager.currentSceneName.Equals("SplashScene"))
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                ScreenManager.ShowSplashScene();
                return;
            }
            if (!isConnected()) {
                ScreenManager.ShowSplashScene();
                return;
            }
        }
    }

    /// <summary>
    /// Raises the application quit event.
    /// </summary>
    void OnApplicationQuit()
    {
        // Disconnects and drops the client only if it is still connected; the holder object is
        // destroyed either way.
        if (sfs != null && sfs.IsConnected)
        {
            sfs.Disconnect();
            sfs = null;
        }
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// Handle connection response
    /// </summary>
    /// <param name="evt">Evt.</param>
    public void OnConnection(BaseEvent evt)
    {
    }

    /// <summary>
    /// On the connection lost.
    /// </summary>
    /// <param name="e">Event object</param>
    private void OnConnectionLost(BaseEvent e)
    {
		// The keep-alive is stopped first so no send is tried on the lost client.
		CancelInvoke ("sendKeepConnectionCommand");
        if (BattleTurnController.getIns() != null)
        {
            BattleTurnController.getIns().onDisconnect();
            BattleTurnController.getIns().cleanBattle();
        }

        // Outside the splash scene the player is sent back to it; on the splash scene itself the
        // network dialog is shown instead.
        if (!ScreenManager.currentSceneName.Equals("SplashScene"))
        {
            ScreenManager.ShowSplashScene();
        }
        else
        {
            CheckNetWorkDialog.show(SplashSceneController.getIns());
        }
        // Removes every listener on this client, including those the managers added during
        // onLogin, so nothing reacts to it after the loss.
        sfs.RemoveAllEventListeners();

        // Xử lý riêng ở các controller
        if (LanvonoPaymentController.getIns() != null)
        {
            LanvonoPaymentController.getIns().onDisconnect();
        }

        // Each feature controller resets its own connection-dependent state.
        TopPlayerController.onConnectionLost();
        TopClanController.onConnectionLost();
        SingleArenaController.onConnectionLost();
        MailBoxController.instance.OnConnectionLost();
        ReplaySystemController.instance.onConnectionLost();
        ReinforcementController.instance.onConnectionLost();
        CampaignReplayController.instance.onConnectionLost();
        ChangeEnemyController.instance.onConnectionLost();
        ClanManager.instance.onConnectionLost();
        ClanWarController.instance.onConnectionLost();
        ClanCampaignManager.instance.OnConnectionLost();
        LeaderboardController.instance.OnDisconnect();
        LinkDeviceController.OnConnectionLost();
        GlobalChatManager.getIns().onConnectionLost();
        ClanChatController.instance.onConnectionLost();
        BattleCountUserLevelPerSession.instance.OnConnectionLost();
        // Clearing sfs stops Update from running this method again and keeps isConnected false
        // until setConnection supplies a new client.
        sfs = null;
    }

    /// <summary>
    /// On the extension response.
    /// </summary>
    /// <param name="e">Event object</param>
    private void OnExtensionResponse(BaseEvent e)
    {
        // Check extension response == null
        if (e == null)
        {
            // A null event or null Params is reported and ends handling; a missing cmd or params
            // is reported, but handling goes on with an empty command or an empty object.
            new NetworkErrorTracking(NetworkErrorTracking.Type.event_null).tracking();
            return;
        }

        // Check Params is null
        if (e.Params == null)
        {
            new NetworkErrorTracking(NetworkErrorTracking.Type.params_null).tracking();
            return;
        }
        // Receive message
        string cmd = string.Empty;
        if (e.Params.Contains("cmd"))
        {
            cmd = (string)e.Params["cmd"];
        }
        else
        {
            new NetworkErrorTracking(NetworkErrorTracking.Type.cmd_null).tracking();
        }

        ISFSObject message = null;
        if (e.Params.Contains("params"))
        {
            message = (ISFSObject)e.Params["params"];
        }
        else
        {
            new NetworkErrorTracking(NetworkErrorTracking.Type.object_null).tracking();
        }

        if (message == null)
        {
            // An empty payload lets the handlers below read it without null checks; with an empty
            // cmd no branch here matches, but every controller below is still called.
            message = SFSObject.NewInstance();
        }

        if ("keep_connection".Equals(cmd))
        {
            // keep_connection replies carry the time as server_time, while server_time replies use
            // the key t.
            serverTime = message.GetLong("server_time");
        }
        else if ("log_event".Equals(cmd))
        {
            handleLogEvent(message);
        }
        else if ("login_from_other_device".Equals(cmd))
        {
            handleLoginByAnotherDevice(message);
        }
        else if ("reset_account".Equals(cmd))
        {
            handleResetAccount(message);
        }
        else if ("server_time".Equals(cmd))
        {
            serverTime = message.GetLong("t");
        }
        else if ("CMD_UNITY_ANALYTICS_CUSTOM".Equals(cmd))
        {
            unityAnalyticsCustom(message);
        }
        else if ("resource_tracking".Equals(cmd))
        {
            new LanvonoResourceTracking(message).track();
        }

        // Every response, including those handled above, is passed to each of these controllers.
        ReinforcementController.instance.onExtensionResponse(cmd, message);
        CampaignReplayController.instance.onExtensionResponse(cmd, message);
        ReplaySystemController.instance.onExtensionResponse(cmd, message);
        ChangeEnemyController.instance.onExtensionResponse(cmd, message);
        RuneManager.instance.onExtensionResponse(cmd, message);
        ClanManager.instance.onExtensionResponse(cmd, message);
        ClanWarController.instance.onExtensionResponse(cmd, message);
        TopClanController.instance.onExtension(cmd, message);
        TopPlayerController.instance.onExtension(cmd, message);
        TopLevelController.instance.onExtension(cmd, message);
        LeaderboardController.instance.onExtensionResponse(cmd, message);
        RecommendClanController.onExtensionResponse(cmd, message);
        ClanChatController.instance.onExtensionResponse(cmd, message);
        AchievementInstance.instance.onExtensionResponse(cmd, message);
        LinkDeviceController.OnExtensionResponse(cmd, message);
        GlobalChatManager.getIns().onExtensionResponse(cmd, message);
    }

    private void unityAnalyticsCustom(ISFSObject mes)
    {
        // n carries the custom event name and p its parameter object.
        string eventName = mes.GetUtfString("n");
        ISFSObject customEvent = mes.GetSFSObject("p");
        new LanvonoCustomTracking(eventName, customEvent).track();
    }

    public void OnRoomJoin(BaseEvent e)
    {
        // Room joins are forwarded to the clan, clan war and clan campaign handlers, together with
        // the local user.
        Room room = e.Params["room"] as Room;
        ClanManager.instance.onJoinRoom(getMe(), room);
        ClanWarController.instance.onJoinRoom(getMe(), room);
        ClanCampaignManager.instance.handleRoomJoin(e);
    }

    /// <summary>
    /// Raises the room join error event.
    /// </summary>
    /// <param name="e">Object Event</param>
    private void OnRoomJoinError(BaseEvent e)
    {
        string errmsg = e.Params["errorMessage"].ToString();
        string errcode = e.Params["errorCode"].ToString();
    }

    /// <summary>
    /// Own the room variables update.
    /// </summary>
    /// <param name="e">Event object</param>
    private void OnRoomVariablesUpdate(BaseEvent e)
    {
        Room room = e.Params["room"] as Room;
        // changedVars lists the names of the room variables that changed.
        List<string> changeVars = e.Params["changedVars"] as List<string>;
        ClanManager.instance.onRoomVariableChanged(changeVars, room);
        ClanWarController.instance.onRoomVariableChanged(changeVars, room);
        ClanCampaignManager.instance.handleRoomVariablesUpdate(changeVars,room);
    }

    /// <summary>
    /// On the user variable update.
    /// </summary>
    /// <param name="e">Event object</param>
    private void OnUserVariablesUpdate(BaseEvent e)
    {
        User user = e.Params["user"] as User;
        var changeVars = e.Params["changedVars"] as List<string>;

        ClanManager.instance.onUserVariableChanged(changeVars, user);
        ClanWarController.instance.onUserVariableChanged(changeVars, user);
        ClanCampaignManager.instance.handleUserVariablesUpdate(changeVars, user);
        // Tracking runs after the clan handlers have seen the change.
        trackingUserVarialbeChange(user, changeVars);
    }

    private void trackingUserVarialbeChange(User user, List<string> changedVars)
    {
        // Only the local user's changes count; each xp entry in the changed list triggers the
        // level tracking once.
        if (user.IsItMe)
        {
            string key = string.Empty;
            for (int i = 0; i < changedVars.Count; i++)
            {
                key = changedVars[i];
                if ("xp".Equals(key))
                {
                    NewUserFunnelTracking.instance.trackingUserLevel();
					LoginCountPerUserLevel.instance.track();
                }
            }
        }
    }

    /// <summary>
    /// On the user exit room, the room will be clean by this
    /// </summary>
    /// <param name="e">Event object.</param>
    private void OnUserExitRoom(BaseEvent e)
    {
        Room room = e.Params["room"] as Room;
        User user = e.Params["user"] as User;
        // The user and room leaving are forwarded to the same three clan handlers as joins and
        // variable changes.
        ClanManager.instance.onLeaveRoom(user, room);
        ClanWarController.instance.onLeaveRoom(user, room);
        ClanCampaignManager.instance.handleRoomExit(e);
    }

    private void handleLogEvent(ISFSObject message)
    {
        // e is the event name and a its data object.
        string eventName = message.GetUtfString("e");
        ISFSObject dataObject = message.GetSFSObject("a");
        new EventSmartFoxTracking(eventName, dataObject).tracking();
    }

    private void handleLoginByAnotherDevice(ISFSObject o)
    {
        // Only records the flag; no disconnect happens here.
        RuntimeCenterData.loginByAnotherDevice = true;
    }

    private void handleResetAccount(ISFSObject o)
    {
        // Clears the stored login type and local user data before disconnecting, so that state is
        // already cleared when the next Update runs OnConnectionLost.
        RuntimeCenterData.loginType = string.Empty;
        PreferenceManager.clearOldUserData();
        disconnect();
    }
}
