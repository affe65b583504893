/*
 * Returns the word for update in twelve languages, one BaseLanguageAdapter override each. English
 * and Dutch share the same text, as do the two Chinese forms.
 */
using Obdemex.Xml;
using UnityEngine;

public class UpdateForceUpdateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Update";
	}
	protected override string getSpanishText()
	{
		return "Actualizar";
	}
	protected override string getRussianText()
	{
		return "Обновить";
	}
	protected override string getItalianText()
	{
		return "Aggiorna";
	}
	protected override string getChineseSimpleText()
	{
		return "更新";
	}
	protected override string getChineseTradText()
	{
		return "更新";
	}
	protected override string getJapaneseText()
	{
		return "アップデート開始";
	}
	protected override string getGermanText()
	{
		return "Aktualisieren";
	}
	protected override string getFrenchText()
	{
		return "Mise à jour";
	}
	protected override string getVietNamText()
	{
		return "Cập nhật";
	}
	protected override string getDutchText()
	{
		return "Update";
	}
	protected override string getTurkishText()
	{
		return "Güncelle";
	}
}
