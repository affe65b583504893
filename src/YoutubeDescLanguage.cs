/// <summary>
/// English text that points the player to a video showing how to win this puzzle.
/// </summary>
public class YoutubeDescLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Watch this video to see how to win this puzzle";
	}
}
