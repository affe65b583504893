/// <summary>
/// Told the result of a link-code request: 1 when the code is there, 2 when the account is already
/// linked.
/// </summary>
public interface OnReceiveCode {
	void OnReceiveCode(int result);
}
