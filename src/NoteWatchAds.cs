/// <summary>
/// The note of the shop's rewarded-video item.
/// </summary>
public class NoteWatchAds : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Watch a video to get free diamonds";
	}
}
