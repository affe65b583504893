/// <summary>
/// Told when a message is answered or a job is done; o is the message or job itself, so an
/// implementer tells its sources apart by type or by identity.
/// </summary>
public interface ICallbackPerform {
	void perform(object o);
}
