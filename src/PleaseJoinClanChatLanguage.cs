/// <summary>
/// Supplies the English text asking the player to join a clan for clan chat.
/// </summary>
public class PleaseJoinClanChatLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Please join a clan to chat with clan members";
	}
}
