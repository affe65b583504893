using UnityEngine;

/// <summary>
/// A dialog opened from its view. Awake checks the Inspector bindings that the dialog needs.
/// </summary>
public class BaseDialog : RisingMonoBehaviour {
	protected virtual void Awake() {
		checkRequiredComponents();
	}

	/// <summary>
	/// Overridden to log each required binding that the view left empty.
	/// </summary>
	protected virtual void checkRequiredComponents() {
	}

	protected void logRequiredComponent(string name) {
		Debug.LogError(GetType().Name + " (" + gameObject.name + "): required component " + name + " is not set.");
	}

	public void closeDialog(GameObject dialog) {
		Destroy(dialog);
	}
}
