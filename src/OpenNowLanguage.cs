/// <summary>
/// BaseLanguageAdapter subclass whose English text override returns the literal "OpenNow".
/// </summary>
public class OpenNowLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "OpenNow";
	}
}
