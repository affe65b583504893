/// <summary>
/// BaseLanguageAdapter subclass whose English text override returns the literal "Open".
/// </summary>
public class OpenLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Open";
	}
}
