/*
 * Forwards a server-defined event to Fabric Answers. Both the event name and every attribute come
 * from the caller, so the key varies per instance.
 */
using System.Collections.Generic;
using Sfs2X.Entities; 
using Sfs2X.Entities.Data;

public class EventSmartFoxTracking : BaseTrackingAdapter {

    private string eventName;
	private ISFSObject attributes;
	public EventSmartFoxTracking (string eventName, ISFSObject attributes)
	{
        this.eventName = eventName;
        this.attributes = attributes;
    }

	public override string key {
		get {
			return this.eventName;
		}
	}

	public override Dictionary<string, object> dic {
		get {
            // The server object is read when dic is built, not at construction. Each key is copied
            // with its raw Data value, so later changes to the object show up in the log.
            string[] keys = attributes.GetKeys();
            Dictionary<string, object> temp = new Dictionary<string, object>();
            for (int i = 0; i < keys.Length; i++) {
                temp.Add(keys[i], attributes.GetData(keys[i]).Data);
            }
            return temp;
        }
	}
}
