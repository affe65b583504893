/// <summary>
/// BaseLanguageAdapter subclass whose English text override returns the literal "Tap to unlock".
/// </summary>
public class TapToUnlockLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Tap to unlock";
	}
}
