/*
 * Attack formation heading in English and Vietnamese, shown by both unit panels.
 */
using UnityEngine;

public class ChosenFormationForAttackLanguage : BaseLanguageAdapter
{

	protected override string getEnglishText()
	{
		return "Chosen formation for attack:";
	}

	protected override string getVietNamText()
	{
		return "Đội hình mới nhất :";
	}
}
