using Sfs2X.Entities.Data;

/// <summary>
/// Reads one tip of the training guide: the TRAINING_PUZZLE master data holds the tips' texts under
/// "tips", by tip id. An unknown id is an error and gives no text.
/// </summary>
public class GetTipTask {
	public int tipId;
	public string text;
	public bool isError;

	public GetTipTask(int tipId) {
		this.tipId = tipId;
	}

	public void exe() {
		ISFSObject puzzles = RuntimeCenterData.TRAINING_PUZZLE;
		ISFSObject tips = puzzles == null ? null : puzzles.GetSFSObject("tips");
		isError = tips == null || !tips.ContainsKey(tipId.ToString());
		text = isError ? null : tips.GetUtfString(tipId.ToString());
	}
}
