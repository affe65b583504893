/// <summary>
/// Language adapter whose English text is the heading "Members".
/// </summary>
public class MembersTextLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Members";
	}
}
