/// <summary>
/// BaseLanguageAdapter subclass whose English text override returns the literal "Ancient Pyramid".
/// </summary>
public class TitlePyramidLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Ancient Pyramid";
	}
}
