/// <summary>
/// A notice with a text given by the caller, the same in every language.
/// </summary>
public class TextNotify : BaseNotificationAdapter {
	private string text;

	public TextNotify(string text) {
		this.text = text;
	}

	protected override string getEnglishText() {
		return text;
	}
}
