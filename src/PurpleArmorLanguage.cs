/// <summary>
/// Supplies the sentence saying purple runes give an armor bonus, as a literal in each of twelve
/// languages. The rune summon dialog shows it as the boost description when tab 4, the Darkness
/// tab, is active, so it goes with runes built from gem types 401 to 403. Each override only
/// returns its string, with no state or formatting.
/// </summary>
public class PurpleArmorLanguage : BaseLanguageAdapter {

	public PurpleArmorLanguage () {
	}

	protected override string getEnglishText () { return "Purple runes offer Armor Bonus"; }

	protected override string getSpanishText () { return "Las runas moradas ofrecen bonificación de armadura"; }

	protected override string getRussianText () { return "Пурпурные руны дают бонус к броне"; }

	protected override string getItalianText () { return "Le rune viola danno un Bonus Armatura"; }

	protected override string getChineseSimpleText () { return "紫色符文提供装甲奖金"; }

	protected override string getChineseTradText () { return "紫色符文提供裝甲獎金"; }

    protected override string getJapaneseText () { return "紫のルーンはアーマーボーナスをもたらす"; }

    protected override string getGermanText () { return "Lila Runen geben einen Rüstungsbonus"; }

    protected override string getFrenchText () { return "Les runes violettes offrent un bonus d'armure"; }

	protected override string getVietNamText() { return "Rune màu tím cộng giáp "; }

	protected override string getDutchText() { return "Paarse runes bieden een pantser bonus"; }

	protected override string getTurkishText() { return "Mor rünler Zırh Bonusu verir."; }

}
