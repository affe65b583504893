/*
 * Describes a skill that deals heavy damage to a single target, with one fixed string per language
 * through BaseLanguageAdapter overrides.
 */
using UnityEngine;

public class Unit100DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Overrides are bound by name, not by position, so listing Spanish and Russian before English
	/// changes nothing.
	/// </summary>
	protected override string getSpanishText () {
		return "Causa un gran daño a un único objetivo";
	}

	protected override string getRussianText () {
		return "Наносит большой урон одной цели";
	}

	protected override string getEnglishText () {
		return "Cause great damage to a single target";
	}

	protected override string getItalianText () {
		return "Causa grave danno ad un bersaglio specifico";
	}
	protected override string getChineseSimpleText () {
		return "对单个目标造成极大的伤害";
	}

	protected override string getChineseTradText () {
		return "對單個目標造成極大的傷害";
	}

	protected override string getJapaneseText () {
		return "1体の敵に大きなダメージを与える";
	}

	protected override string getGermanText () {
		return "Verursacht großen Schaden an einem einzigen Ziel ";
	}

	protected override string getFrenchText () {
		return "Cause de gros dégats sur une cible unique.";
	}

	protected override string getVietNamText () {
        return "Gây ra thiệt hại lớn cho một mục tiêu ";
    }

    protected override string getDutchText () {
		return "Veroorzaakt grote schade aan een enkel doelwit";
	}

    protected override string getTurkishText()
    {
        return "Tekli hedeflere büyük hasar verir";
    }
}
