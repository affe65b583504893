/*
 * Registers the player tag as the user id with Unity Analytics and as the custom id with
 * GameAnalytics. It sends no event and overrides no Facebook hook.
 */
using GameAnalyticsSDK;

public class LanvonoUserIdTracking : LanvonoBaseTracking {
	public LanvonoUserIdTracking(string playerTag){
		this.playerTag = playerTag;
	}

	public string playerTag{
		get;
		private set;
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.SetUserId (playerTag);
	}

	protected override void _gameAnalyticTrack ()
	{
		GameAnalytics.SetCustomId (playerTag);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoUserIdTracking: playerTag={0}]" , playerTag);
	}
}
