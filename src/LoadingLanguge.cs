/// <summary>
/// MailBox appends the moving dots and strips this text to count them, so it has no dots.
/// </summary>
public class LoadingLanguge : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Loading";
	}
}
