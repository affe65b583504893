/// <summary>
/// Supplies the English label telling that a shield is giving protection.
/// </summary>
public class ProtectedByShieldLanguage : BaseLanguageAdapter {

	protected override string getEnglishText() {
		return "Protected by shield";
	}
}
