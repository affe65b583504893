using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

/// <summary>
/// One request to the game server and its answer. exe sends command with createMessage's params
/// and listens for the first answer of the same command; the subclass reads the answer in
/// onExtensionResponse and then calls the base, which tells every callback (perform gets this
/// message) and returns true, so the message stops listening.
/// </summary>
public abstract class BaseMessageObject {
	private List<ICallbackPerform> callbacks = new List<ICallbackPerform>();
	private SmartFox sfs;

	protected abstract string command { get; }

	public BaseMessageObject addCallback(ICallbackPerform callback) {
		if (callback != null && !callbacks.Contains(callback)) {
			callbacks.Add(callback);
		}
		return this;
	}

	/// <summary>
	/// With no connection nothing is sent and no answer comes.
	/// </summary>
	public void exe() {
		stopListening();
		sfs = SmartFoxConnection.getConnection();
		if (sfs != null) {
			sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onResponse);
		}
		SmartFoxConnection.send(command, createMessage());
	}

	protected virtual ISFSObject createMessage() {
		return SFSObject.NewInstance();
	}

	/// <summary>
	/// Returns true when the answer is handled and the message should stop listening.
	/// </summary>
	protected virtual bool onExtensionResponse(string cmd, ISFSObject o) {
		foreach (ICallbackPerform callback in callbacks.ToArray()) {
			callback.perform(this);
		}
		return true;
	}

	private void onResponse(BaseEvent e) {
		string cmd = (string)e.Params["cmd"];
		if (!command.Equals(cmd)) {
			return;
		}
		// Stops before the callbacks run, so a callback may send this message again.
		SmartFox listened = sfs;
		stopListening();
		if (!onExtensionResponse(cmd, (ISFSObject)e.Params["params"]) && sfs == null) {
			sfs = listened;
			sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onResponse);
		}
	}

	private void stopListening() {
		if (sfs != null) {
			sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onResponse);
			sfs = null;
		}
	}
}
