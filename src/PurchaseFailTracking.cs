/*
 * Reports a failed purchase with the item id and the failure reason.
 */
using System.Collections.Generic;

public class PurchaseFailTracking : BaseTrackingAdapter
{
    private string reasonFail, itemId;
	public PurchaseFailTracking (string itemId , string reasonFail)
	{
        this.itemId = itemId;
        this.reasonFail = reasonFail;
    }

	public override string key {
		get {
			return "Purchase_Fail ";
        }
    }

    public override Dictionary<string, object> dic {
        get {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", itemId);
            // When connected, the reason is merged into one attribute as "tag : reason"; otherwise
            // it goes alone under "reason".
            if (SmartFoxConnection.isConnected()) {
                dic.Add("playerTag", string.Format("{0} : {1}", SmartFoxConnection.playerTag , reasonFail));
            } else {
                dic.Add("reason", reasonFail);
            }
            return dic;
        }
    }
}
