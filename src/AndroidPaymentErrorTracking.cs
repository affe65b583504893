/*
 * Defines an Android payment error event with a fixed key and an empty attribute map; the
 * constructor keeps the chosen error kind as its enum name.
 */
using System.Collections.Generic;
using Sfs2X.Entities;

public class AndroidPaymentErrorTracking : BaseTrackingAdapter
{
	private string type;
	public AndroidPaymentErrorTracking (AndroidPaymentErrorType type)
	{
		this.type = type.ToString();
	}

	public enum AndroidPaymentErrorType
	{
		wrong_order_id,
		empty_purchase_token,
		empty_payload
	}

	public override string key {
		get {
			return "guest_on_android";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			return new Dictionary<string, object>();
		}
	}
}
