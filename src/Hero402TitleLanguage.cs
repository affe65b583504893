/// <summary>
/// Gives the label "Paladin" for each language hook of BaseLanguageAdapter it overrides. Only
/// getEnglishText holds text, and the nine other overrides, Spanish through Vietnamese, return its
/// result, so editing that one string changes them all. Dutch and Turkish are left to the base
/// class.
/// </summary>
public class Name402Language : BaseLanguageAdapter
{

	#region implemented abstract members of BaseLanguageAdapter

	protected override string getEnglishText ()
	{
		return "Paladin";
	}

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

	protected override string getVietNamText ()
	{
		return getEnglishText ();
	}

	#endregion



}
