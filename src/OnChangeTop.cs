/// <summary>
/// Interface with a single callback, onChangeData, taking no arguments.
/// </summary>
public interface OnChangeTop {
	void onChangeData();
}
