/// <summary>
/// Error codes of the server's unit research answers.
/// </summary>
public enum SC_UnitErrorCode {
	/// <summary>A finish asked for before the server's finish time.</summary>
	cheat_time = 1
}
