/// <summary>
/// Gives the English label "Edit" through the shared language adapter.
/// </summary>
public class EditLanguange : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Edit";
	}
}
