/// <summary>
/// English label giving the thunder tower building's display name.
/// </summary>
public class ThunderTowerLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Thunder Tower";
	}
}
