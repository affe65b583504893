/// <summary>
/// Gives the skill label "Battle Horn" for the BaseLanguageAdapter hooks it overrides. The nine
/// non-English overrides call getEnglishText, which is declared after them; the order does not
/// matter because the call resolves to the override at run time. Dutch and Turkish are not
/// overridden here.
/// </summary>
public class Hero202TitleSkillLanguage : BaseLanguageAdapter
{

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getSpanishText ()
	{
		return getEnglishText (); 
	}

	protected override string getRussianText ()
	{
		return getEnglishText (); 
	}

	protected override string getItalianText ()
	{
		return getEnglishText (); 
	}

	protected override string getChineseSimpleText ()
	{
		return getEnglishText (); 
	}

	protected override string getChineseTradText ()
	{
		return getEnglishText (); 
	}

	protected override string getJapaneseText ()
	{
		return getEnglishText (); 
	}

	protected override string getGermanText ()
	{
		return getEnglishText (); 
	}

	protected override string getFrenchText ()
	{
		return getEnglishText (); 
	}

	protected override string getEnglishText ()
	{
		return "Battle Horn";
	}

	protected override string getVietNamText ()
	{
		return getEnglishText (); 
	}

	#endregion



}
