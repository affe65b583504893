/*
 * Reports a login failure with the player tag, error code and last login type.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoginErrorTracking : BaseTrackingAdapter
{
    private string playerTag, lastLoginType;
    private int errorCode;
	public LoginErrorTracking (int errorCode)
	{
        // The tag and login type are read from preferences when the event is created, not when it
        // is logged.
        playerTag = PreferenceManager.getPlayerTag();
        lastLoginType = PreferenceManager.getLoginType();
        this.errorCode = errorCode;
	}

	public override string key {
		get {
			return "login_error";
		}
	}

	public override Dictionary<string, object> dic {
		get {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            // Without a stored tag the map stays empty. The error code is sent only appended to
            // the tag, for example "ABC 105".
            if (!string.IsNullOrEmpty(playerTag)) {
				dic.Add("player_tag", playerTag + " " + errorCode);
                if (!string.IsNullOrEmpty(lastLoginType)) {
                    dic.Add("last_login_type", lastLoginType);
                }
            }
            return dic;
        }
	}
}
