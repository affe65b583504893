/*
 * Label for summoning an elite, given in twelve languages through BaseLanguageAdapter overrides.
 * The English and Vietnamese strings ask to summon the elite. The other languages carry
 * upgrade-confirmation wording.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using Obdemex.Xml;
using TMPro;

public class TitleTempleEliteCreate : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Summon this Elite Soldier!";
	}
	protected override string getSpanishText()
	{
		return "Confirmar mejora";
	}
	protected override string getRussianText()
	{
		return "Подтверждение улучшения";
	}
	protected override string getItalianText()
	{
		return "Conferma Aggiornamento";
	}
	protected override string getChineseSimpleText()
	{
		return "升级确认";
	}
	protected override string getChineseTradText()
	{
		return "升級確認";
	}
	protected override string getJapaneseText()
	{
		return "アップグレードの確定";
	}
	protected override string getGermanText()
	{
		return "Verbesserung Bestätigen ";
	}
	protected override string getFrenchText()
	{
		return "Confirmer l'amélioration";
	}
	protected override string getVietNamText()
	{
		return "Triệu hồi tinh binh này!";
	}
	protected override string getDutchText()
	{
		return "Upgrade bevestiging";
	}
	protected override string getTurkishText()
	{
		return "Geliştirme Onayı";
	}
}
