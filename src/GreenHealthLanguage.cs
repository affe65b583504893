/// <summary>
/// Supplies the sentence saying green runes give a health bonus, as one literal for each of twelve
/// overrides. The rune summon dialog puts its getText result under the tabs when tab 3, the Nature
/// tab, is selected, so this text describes runes built from gem types 301 to 303. The class keeps
/// no state, and each call returns the same string for a given language.
/// </summary>
public class GreenHealthLanguage : BaseLanguageAdapter {

	public GreenHealthLanguage () {
	}

	protected override string getEnglishText () { return "Green runes offer Health Bonus "; }

	protected override string getSpanishText () { return "Las runas verdes ofrecen bonificación de salud"; }

	protected override string getRussianText () { return "Зелёные руны дают дополнительное здоровье"; }

	protected override string getItalianText () { return "Le rune verdi danno un Bonus di Salute"; }

	protected override string getChineseSimpleText () { return "绿色符文提供生命奖金"; }

	protected override string getChineseTradText () { return "綠色符文提供生命獎金"; }

    protected override string getJapaneseText () { return "ライフボーナス効果が手に入る"; }

    protected override string getGermanText () { return "Grüne Runen verleihen Bonusleben"; }

    protected override string getFrenchText () { return "Les runes vertes offrent un bonus de santé"; }

	protected override string getVietNamText() { return "Rune xanh lá cây cộng thêm máu "; }

	protected override string getDutchText() { return "Groene runes bieden een levens bonus"; }

	protected override string getTurkishText() { return "Yeşil rünler Can Bonusu verir."; }

}
