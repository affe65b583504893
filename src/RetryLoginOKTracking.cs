/*
 * Logs a successful login retry, sending the runtime platform name as "p".
 */
using System.Collections.Generic;
using UnityEngine;

public class RetryLoginOKTracking : BaseTrackingAdapter
{
	public RetryLoginOKTracking()
	{
		
	}

	public override string key {
		get {
			return "retry_login_ok";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>(){
				{"p", Application.platform.ToString()}
			};
		}
	}
}
