/// <summary>
/// Overrides only Vietnamese, returning whatever getEnglishText yields, since this class does not
/// override it.
/// </summary>
public class Hero105TitleSkillLanguage : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	protected override string getVietNamText ()
	{
		return getEnglishText ();
	}
	#endregion
	
}
