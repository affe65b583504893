using System.Collections.Generic;

/// <summary>
/// A job that tells its callbacks through notifyCallbacks, passing itself to each perform.
/// </summary>
public class CallbackableObject {
	private List<ICallbackPerform> callbacks = new List<ICallbackPerform>();

	public void addCallback(ICallbackPerform callback) {
		if (callback != null && !callbacks.Contains(callback)) {
			callbacks.Add(callback);
		}
	}

	public void removeCallback(ICallbackPerform callback) {
		callbacks.Remove(callback);
	}

	public virtual void exe() {
	}

	/// <summary>
	/// Runs over a copy, so a callback may add or remove callbacks while it is told.
	/// </summary>
	protected void notifyCallbacks() {
		foreach (ICallbackPerform callback in callbacks.ToArray()) {
			callback.perform(this);
		}
	}
}
