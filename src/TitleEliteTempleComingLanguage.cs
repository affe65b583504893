/*
 * Gives an English coming-soon text that EliteTempleDialog shows when no elite can be unlocked.
 */
using Obdemex.Xml;
using UnityEngine;

public class TitleEliteTempleComingLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "New elite units are coming soon! Please wait";
	}
}
