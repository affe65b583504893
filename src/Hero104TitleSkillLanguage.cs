/// <summary>
/// Supplies the English text "Sudden Strike" and reuses it for Vietnamese; the other languages come
/// from BaseLanguageAdapter.
/// </summary>
public class Hero104TitleSkillLanguage : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	protected override string getEnglishText ()
	{
			return "Sudden Strike";
	}

	protected override string getVietNamText ()
	{
		return getEnglishText ();
	}
	#endregion
	
}
