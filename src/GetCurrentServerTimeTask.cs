using System;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// Asks the server for its time ("server_time", answered with "t" and the request id back), then
/// runs the action once: SmartFoxConnection has set serverTime from that answer by then.
/// </summary>
public class GetCurrentServerTimeTask {
	private string requestId;
	private Action onTime;

	public GetCurrentServerTimeTask(string requestId, Action onTime) {
		this.requestId = requestId;
		this.onTime = onTime;
		SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		ISFSObject o = SFSObject.NewInstance();
		o.PutUtfString("request_id", requestId);
		SmartFoxConnection.send("server_time", o);
	}

	private void onExtensionResponse(BaseEvent e) {
		ISFSObject data = e.Params["params"] as ISFSObject;
		if ("server_time".Equals(e.Params["cmd"]) && data != null && requestId.Equals(data.GetUtfString("request_id"))) {
			SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
			onTime();
		}
	}
}
