/// <summary>
/// Told the result of sending a link code: 1 when the device is linked, 2 when it failed.
/// </summary>
public interface OnResultCode {
	void OnResultCode(int result);
}
