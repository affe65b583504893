/*
 * Logs a payment resend, naming the store platform and, when connected, the player tag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Resend_PaymentTracking : BaseTrackingAdapter
{
	private string type;
	public Resend_PaymentTracking()
	{
		// iPhone maps to "ios" and Android maps to "google"; any other platform is sent under its
		// enum name.
		if (Application.platform.Equals(RuntimePlatform.IPhonePlayer)) {
			type = "ios";
		} else if (Application.platform.Equals(RuntimePlatform.Android)) {
			type = "google";
		} else {
			type = Application.platform.ToString();
		}
	}

	public override string key {
		get {
			return "resend_payment";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			Dictionary<string, object> dic = new Dictionary<string, object> ();
			dic.Add ("type", type);
			if (SmartFoxConnection.isConnected()) {
				dic.Add ("playerTag", SmartFoxConnection.playerTag);
			}
			return dic;
		}
	}
}
