/*
 * Helpers for the tracking classes: one seeds event parameters with the current player's tag and
 * level, and the other renders a parameter dictionary for ToString output.
 */
using System.Collections.Generic;

public class LanvonoTrackingUtils{
	public static Dictionary<string , object> newParameterWithPlayerData(){
		var p = new Dictionary<string, object> ();
		p.Add ("player_tag" , SmartFoxConnection.playerTag);
		p.Add ("lv" , SmartFoxConnection.playerLevel);
		return p;
	}

	public static string dictionary2String(Dictionary<string , object> dic){
		var rs = "[Dictionary: ";
		foreach(KeyValuePair<string , object> item in dic){
			// Example: {a=1, b=2} becomes "[Dictionary: a=1, b=2, ]", trailing separator included.
			rs += string.Format ("{0}={1}, " , item.Key , item.Value);
		}
		rs += "]";
		return rs;
	}
}
