/// <summary>
/// What the instant dialog asks for: the texts, the diamond cost, and the request onOk sends once
/// the dialog has found the diamonds enough.
/// </summary>
public class BaseInstantDialogAdapter {
	public virtual string getTitle() {
		return new TextInstant().getText();
	}

	public virtual string getNote() {
		return string.Empty;
	}

	public virtual int getDiamondCost() {
		return 0;
	}

	public virtual void onOk() {
	}
}
