/// <summary>
/// Supplies the caption saying blue runes give a magic shield bonus, as one fixed literal for each
/// of twelve languages. The rune summon dialog shows it through getText as the boost description
/// when tab 2, the Ice tab, is open. That tab lists runes made from gem types 201 to 203. Nothing
/// is computed here, so changing a translation only means editing its literal.
/// </summary>
public class BlueProtectShieldLanguage : BaseLanguageAdapter {

	public BlueProtectShieldLanguage () {
	}

	protected override string getEnglishText () { return "Blue runes offer Magic Shield Bonus"; }

	protected override string getSpanishText () { return "Las runas azules ofrecen bonificación de escudo mágico"; }

	protected override string getRussianText () { return "Синие руны дают бонус к магическому щиту"; }

	protected override string getItalianText () { return "Le rune Blu danno un Bonus Scudo Magico"; }

	protected override string getChineseSimpleText () { return "蓝色符文提供魔法盾奖金"; }

	protected override string getChineseTradText () { return "藍色符文提供魔法盾獎金"; }

    protected override string getJapaneseText () { return "青のルーンはマジックシールドボーナスをもたらす"; }

    protected override string getGermanText () { return "Blaue Runen geben Magieschild-Bonus"; }

    protected override string getFrenchText () { return "Les runes bleues offrent un bonus de bouclier magique"; }

	protected override string getVietNamText() { return "Rune màu xanh dương cộng thêm giáp phép"; }

	protected override string getDutchText() { return "Blauwe runes bieden een magisch schild bonus"; }

	protected override string getTurkishText() { return "Mavi rünler Büyü Kalkanı Bonusu verir."; }

}
