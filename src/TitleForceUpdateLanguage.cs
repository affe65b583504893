/*
 * Title for the update prompt in twelve languages, one fixed string per BaseLanguageAdapter
 * override.
 */
using Obdemex.Xml;
using UnityEngine;

public class TitleForceUpdateLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Supporting another language means overriding the matching getter with its own string.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Update the game";
	}
	protected override string getSpanishText()
	{
		return "Actualizar juego";
	}
	protected override string getRussianText()
	{
		return "Обновить игру";
	}
	protected override string getItalianText()
	{
		return "Aggiorna il gioco";
	}
	protected override string getChineseSimpleText()
	{
		return "更新游戏";
	}
	protected override string getChineseTradText()
	{
		return "更新遊戲";
	}
	protected override string getJapaneseText()
	{
		return "ゲーム最新版のお知らせ";
	}
	protected override string getGermanText()
	{
		return "Spiel aktualisieren";
	}
	protected override string getFrenchText()
	{
		return "Mettez à jour le jeu";
	}
	protected override string getVietNamText()
	{
		return "Cập nhật game";
	}
	protected override string getDutchText()
	{
		return "Update het spel";
	}
	protected override string getTurkishText()
	{
		return "Oyunu güncelle";
	}
}
