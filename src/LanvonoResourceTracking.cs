/*
 * Wraps a server-sent ISFSObject that describes a resource gain or loss and fans it out three
 * ways. Facebook and Unity Analytics get a custom "LanvonoResource" event with a parameter
 * snapshot taken in the constructor, while GameAnalytics gets a typed resource event read live
 * from the same input. The K_ constants are both the keys read from the input and the parameter
 * names sent out, and Sink and Source are the two recognised flow strings.
 */
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using GameAnalyticsSDK;
using Sfs2X.Entities.Data;

public class LanvonoResourceTracking : LanvonoBaseTracking {
	public LanvonoResourceTracking(ISFSObject input){
		this.input = input;
		// Each getter below reads input on demand, so input must be assigned before these Add
		// calls run.
		parameters = LanvonoTrackingUtils.newParameterWithPlayerData ();
		parameters.Add (K_flowType , flowType);
		parameters.Add (K_resourceCurrency , currency);
		parameters.Add (K_amount , amount);
		parameters.Add (K_itemType, itemType);
		parameters.Add (K_itemId , itemId);
		parameters.Add (K_currentTime , time);
	}

	public const string K_flowType = "flowType";
	public const string K_itemType = "itemType";
	public const string K_itemId = "itemId";
	public const string K_amount = "amount";
	public const string K_resourceCurrency = "resourceCurrency";
	public const string K_currentTime = "time";
	public const string Sink = "sink";
	public const string Source = "source";

	public ISFSObject input{
		get;
		private set;
	}

	public string flowType{
		get { return input.GetUtfString (K_flowType); }
	}

	public GAResourceFlowType flowTypeGA{
		get {
			// Calling Equals on the constant means a null flowType yields Undefined instead of
			// throwing. Matching is case-sensitive, so "Sink" also maps to Undefined.
			if (Sink.Equals (flowType)) {
				return GAResourceFlowType.Sink;
			} else if (Source.Equals (flowType)) {
				return GAResourceFlowType.Source;
			}
			return GAResourceFlowType.Undefined;
		}
	}

	public string itemType{
		get { return input.GetUtfString (K_itemType); }
	}

	public string itemId{
		get { return input.GetUtfString (K_itemId); }
	}

	public int amount{
		get { return input.GetInt (K_amount); }
	}

	public string currency{
		get { return input.GetUtfString (K_resourceCurrency); }
	}

	public long time{
		get { return input.GetLong (K_currentTime);}
	}

	public Dictionary<string , object> parameters{
		get;
		private set;
	}

	/// <summary>
	/// Overridden with an empty body, so this class runs nothing for the debug-log hook.
	/// </summary>
	protected override void logTrackDebug ()
	{
	}

	protected override void _unityTrack ()
	{
		UnityEngine.Analytics.Analytics.CustomEvent ("LanvonoResource" , parameters);
	}

	protected override void _facebookTrack ()
	{
		FB.LogAppEvent ("LanvonoResource" , 0 , parameters);
	}

	protected override void _gameAnalyticTrack ()
	{
		// GameAnalytics gets the typed resource event rather than the custom "LanvonoResource" event
		// the other services receive.
		GameAnalytics.NewResourceEvent (flowTypeGA , currency , amount , itemType , itemId);
	}

	public override string ToString ()
	{
		return string.Format ("[LanvonoResourceTracking: input={0}, flowType={1}, flowTypeGA={2}, itemType={3}, itemId={4}, amount={5}, currency={6}, time={7}, parameters={8}]" , input , flowType , flowTypeGA , itemType , itemId , amount , currency , time , parameters);
	}

	public string toAction(){
		// Example: flowType "sink", amount 50 and currency "gold" read "User <tag> LOST 50 gold
		// with action ...". Any flow string other than the two constants falls through to the
		// error line.
		if (Sink.Equals (flowType)) {
			return string.Format ("[LanvonoResourceTracking: User {0} LOST {1} {2} with action {3} {4}]" , SmartFoxConnection.playerTag , amount , currency , itemType , itemId);
		} else if(Source.Equals (flowType)) {
			return string.Format ("[LanvonoResourceTracking: User {0} GET {1} {2} with action {3} {4}]" , SmartFoxConnection.playerTag , amount , currency , itemType , itemId);
		}
		return string.Format ("[LanvonoResourceTracking: FlowType ERROR: {0}]" , flowType);
	}
}
