/// <summary>
/// The state of a TopTaskController. Ready for the next batch is "normal" to the task and "idle"
/// to the boards that page through it: one state under two names.
/// </summary>
public enum TopTaskState {
	normal,
	idle = normal,
	sending,
	outoflist,
	remove
}
