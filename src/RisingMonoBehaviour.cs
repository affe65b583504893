using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// A script that can hear the game server's extension responses: addExtensionResponseHandler
/// listens on the current connection, each response goes to handleExtensionResponse, and
/// OnDestroy stops listening (an override must call base.OnDestroy to keep that).
/// </summary>
public class RisingMonoBehaviour : MonoBehaviour {
	/// <summary>
	/// The connection listened on; null until addExtensionResponseHandler.
	/// </summary>
	protected SmartFox sfs;

	protected bool isConnected {
		get { return SmartFoxConnection.isConnected(); }
	}

	/// <summary>
	/// Listening again replaces the earlier listener, so each response is handled once.
	/// </summary>
	protected void addExtensionResponseHandler() {
		if (sfs != null) {
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		}
		sfs = SmartFoxConnection.getConnection();
		if (sfs != null) {
			sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		}
	}

	protected void onExtensionResponse(BaseEvent e) {
		// A destroyed script whose OnDestroy did not call base stops listening here.
		if (this == null) {
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
			return;
		}
		handleExtensionResponse((string)e.Params["cmd"], (ISFSObject)e.Params["params"]);
	}

	protected virtual void handleExtensionResponse(string cmd, ISFSObject data) {
	}

	protected virtual void OnDestroy() {
		if (sfs != null) {
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
		}
	}
}
