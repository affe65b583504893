using Sfs2X.Entities.Data;

/// <summary>
/// Gets each answer of a TopTaskController, with the request id it was started with.
/// </summary>
public interface OnGetTopTaskCallBack {
	void OnGetResult(ISFSObject result, string state);
}
