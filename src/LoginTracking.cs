/*
 * Logs a login through Fabric's login event and keeps a per-day login counter in preferences.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class LoginTracking : BaseTrackingAdapter
{
	private string loginType;
	public LoginTracking (string loginType)
	{
        this.loginType = loginType;
    }

	public override string key {
		get {
            return string.Empty;
        }
	}

    /// <summary>
    /// Reading dic has side effects: each read increments and saves the counter, so it counts as
    /// one login per read.
    /// </summary>
    public override Dictionary<string, object> dic {
        get {
            int countLogin = PreferenceManager.getCountLogin();
            countLogin++;
            int dateLogin = PreferenceManager.getDateLogin();
            // Only the day of month is compared. With a stored count of 3 on the same day, 4 is
            // saved; on a new day the count restarts at 1.
            if(DateTime.Now.Day != dateLogin) {
                countLogin = 1;
            }
            PreferenceManager.saveDateLogin(DateTime.Now.Day);
            PreferenceManager.saveCountLogin(countLogin);

            // The full count is saved, but values above 10 are reported as 10.
            if(countLogin > 10) {
                countLogin = 10;
            }

            // The first attribute's key is "AM" or "PM" (invariant culture), and its value is the
            // hour from 0 to 23.
            return new Dictionary<string, object>() {
				{DateTime.Now.ToString("tt", System.Globalization.CultureInfo.InvariantCulture), DateTime.Now.Hour},
				{"login_count", countLogin},
				{"login_count_string", countLogin.ToString()}
            };
        }
    }

    /// <summary>
    /// This overrides the custom-event path, so key is never used; the login type and success flag
    /// go to LogLogin.
    /// </summary>
    protected override void _tracking() {
        Fabric.Answers.Answers.LogLogin(loginType, true, dic);
    }
}
