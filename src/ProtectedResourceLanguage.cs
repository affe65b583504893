/// <summary>
/// Left label of the vault's row: the resources a raid cannot take.
/// </summary>
public class ProtectedResourceLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Protected resources";
	}
}
