/*
 * Reports how many battles a player fought in a session. The constructor keeps the level and count
 * and builds player_tag, lv and count into one dictionary, which Facebook and Unity Analytics
 * receive under "BattleCount".
 */
using System.Collections.Generic;
using Facebook.Unity;

public class LanvonoUserBattlePerSession : LanvonoBaseTracking {
	public LanvonoUserBattlePerSession(int userLevel , int battleCount){
		this.userLevel = userLevel;
		this.battleCount = battleCount;
		parameters = new Dictionary<string , object>();
		parameters.Add ("player_tag" , SmartFoxConnection.playerTag);
		// Unlike newParameterWithPlayerData, lv here comes from the argument rather than the
		// connection's current level.
		parameters.Add ("lv" , userLevel);
		parameters.Add ("count" , battleCount);
	}

	public int userLevel{
		get;
		private set;
	}

	public int battleCount{
		get;
		private set;
	}

	public string eventName{
		get { return "BattleCount";}
	}

	public Dictionary<string , object> parameters{
		get;
		private set;
	}

	/// <summary>
	/// Empty override, so this class runs nothing for the debug-log hook.
	/// </summary>
	protected override void logTrackDebug ()
	{
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent (eventName , 0 , parameters);
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent (eventName , parameters);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoUserBattlePerSession: userLevel={0}, battleCount={1}, eventName={2}, parameters={3}]" , userLevel , battleCount , eventName , parameters);
	}
}
