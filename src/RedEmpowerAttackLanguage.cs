/// <summary>
/// Supplies the attack bonus description for red, or fire, runes as one literal per language across
/// twelve overrides. The rune summon dialog shows it when tab 1 is active. Tab 1 is also the
/// default tab when static_show is called without a tab, so this is the description shown in that
/// case. No state or formatting is involved.
/// </summary>
public class RedEmpowerAttackLanguage : BaseLanguageAdapter {

	public RedEmpowerAttackLanguage () {
	}

	protected override string getEnglishText () { return "Fire Runes boost attack abilities"; }

	protected override string getSpanishText () { return "Las runas rojas ofrecen bonificación de ataque"; }

	protected override string getRussianText () { return "Красные руны дают бонус к атаке"; }

	protected override string getItalianText () { return "Le rune rosse danno un Bonus D'Attacco"; }

	protected override string getChineseSimpleText () { return "授权单位和塔楼的攻击能力"; }

	protected override string getChineseTradText () { return "授權單位和塔樓的攻擊能力"; }

    protected override string getJapaneseText () { return "部隊とタワーの攻撃力が上がる"; }

    protected override string getGermanText () { return "Rote Runen geben einen Angriffsbonus"; }

    protected override string getFrenchText () { return "Les runes rouges offrent un bonus d'attaque"; }

	protected override string getVietNamText() { return "Tăng tấn công cho lính và trụ "; }

	protected override string getDutchText() { return "Rode runes bieden een aanvals bonus"; }

	protected override string getTurkishText() { return "Kırmızı rünler Saldırı Bonusu verir."; }

}
