/// <summary>
/// English prompt inviting the player to tap and open the chat.
/// </summary>
public class TapHereChatLanguageChat : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Tap here to chat";
	}
}
