/*
 * Logs opening or buying a chest for an item.
 */
using System.Collections.Generic;

public class ChestEventTracking : BaseTrackingAdapter
{
    private string type;
    private string itemId;
    public ChestEventTracking(ChestEventType type, string itemId)
    {
        this.type = type.ToString();
        this.itemId = itemId;
    }

    public enum ChestEventType
    {
        OpenChest,
        BuyChest
    }

	public override string key {
		get {
			return "chest_event";
		}
	}

    public override Dictionary<string, object> dic
    {
        get
        {
            // The action name is the attribute key and the item id is the value, so opens and buys
            // of the same item fall under different attributes.
            return new Dictionary<string, object>() {
                { type, itemId }
            };
        }
    }
}
