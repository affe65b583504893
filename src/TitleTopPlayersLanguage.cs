/*
 * Supplies the fixed heading for the top players list in each supported language. Every override
 * returns a constant string, and the Vietnamese override returns the same wording as the English
 * one.
 */
using UnityEngine;

public class TitleTopPlayersLanguage : BaseLanguageAdapter {
	#region implemented abstract members of BaseLanguageAdapter
	protected override string getEnglishText ()
	{
		return "Top Players";
	}
	
	protected override string getSpanishText ()
	{
		return "Mejores jugadores";
	}

	protected override string getRussianText ()
	{
		return "Лучшие игроки";
	}

	protected override string getItalianText ()
	{
		return "Giocatori Migliori";
	}
	
	protected override string getChineseSimpleText ()
	{
		return "顶级玩家";	
	}
	
	protected override string getChineseTradText ()
	{
		return "頂級玩家";	
	}
	
	protected override string getJapaneseText ()
	{
		return "上位プレイヤー";
	}
	
	protected override string getGermanText ()
	{
		return "Top-Spieler";
	}
	
	/// <summary>
	/// This class overrides getFrenchText and has no Korean override, the reverse of TipLanguage,
	/// which overrides Korean but not French.
	/// </summary>
	protected override string getFrenchText ()
	{
		return "Meilleurs Joueurs";
	}
	
	protected override string getVietNamText ()
	{
		return "Top Players";
	}

	protected override string getDutchText ()
	{
		return "Topspelers";
	}
	
	protected override string getTurkishText ()
	{
		return "En İyi Oyuncular";
	}
	#endregion
}
