/// <summary>
/// Told when the player closes an opened chest; its callbacks get this object.
/// </summary>
public class OpenChestEndMessage : CallbackableObject {
	public override void exe() {
		notifyCallbacks();
	}
}
