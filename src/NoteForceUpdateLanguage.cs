/*
 * Gives the new-version notice in twelve languages, one BaseLanguageAdapter override per language.
 * BaseLanguageAdapter decides which one is returned.
 */
using System;
using Obdemex.Xml;
using UnityEngine;

public class NoteForceUpdateLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Only the English text names the game. The other languages say "the game".
	/// </summary>
	protected override string getEnglishText()
	{
		return "New version of Rising Warrior is available!";
	}
	protected override string getSpanishText()
	{
		return "Una nueva versión del juego está disponible";
	}
	protected override string getRussianText()
	{
		return "Доступна новая версия игры";
	}
	protected override string getItalianText()
	{
		return "é disponibile una nuova versione del gioco";
	}
	protected override string getChineseSimpleText()
	{
		return "新版本的游戏是可用的";
	}
	protected override string getChineseTradText()
	{
		return "新版本的遊戲是可用的";
	}
	protected override string getJapaneseText()
	{
		return "最新版が利用可能です";
	}
	protected override string getGermanText()
	{
		return "Eine neue Version des Spiels ist verfügbar ";
	}
	protected override string getFrenchText()
	{
		return "Une nouvelle version du jeu est disponible";
	}
	protected override string getVietNamText()
	{
		return "Phiên bản mới của trò chơi đã cập nhật";
	}
	protected override string getDutchText()
	{
		return "Nieuwe versie van het spel is beschikbaar";
	}
	protected override string getTurkishText()
	{
		return "Yükselen Savaşçıların yeni versiyonu mevcut";
	}
}
