/// <summary>
/// Builds hero 101's skill description in each supported language by filling two percentages into a
/// fixed sentence. setData reads the base resistance and the per-fury step from BattleConstant and
/// multiplies each by 100. Every language override calls setData first, so the text reflects the
/// current constants on each call instead of values read earlier. For example, a base of 0.25 and a
/// step of 0.5 become 25 and 50, giving "Increases 25% damage resistance ... Get 50% extra
/// resistance bonus". The Turkish text puts the percent sign before each number, as %25.
/// </summary>
public class Hero101DesSkillLanguage:BaseLanguageAdapter
{
    private float reducingIncomingDamageRate;
    private float extraRateBonusForEachFury;
    
    public void setData()
    {
        reducingIncomingDamageRate = BattleConstant.getFloat("Hero 101 Res Base") * 100f;
        extraRateBonusForEachFury = BattleConstant.getFloat("Hero 101 Res Step") * 100f;
    }
    
    protected override string getEnglishText()
    {
        setData();
        return (string.Format("Increases {0}% damage resistance for his fellow infantry. Get {1}% extra resistance bonus for each gained fury", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getSpanishText()
    {
        setData();
        return (string.Format("Aumenta {0}% la resistencia al daño para sus compañeros de infantería. Gana un bono de {1}% de resistencia por cada furia obtenida", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getRussianText()
    {
        setData();
        return (string.Format("Увеличивает защиту пехоты на {0}%. Получает {1}% дополнительной защиты за каждую ярость", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getItalianText()
    {
        setData();
        return (string.Format("Aumenta la resistenza al danno del {0}% per il suo compagno di fanteria. Ottieni il {1}% di resistenza bonus aggiuntiva per ciascuna furia guadagnata", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getChineseSimpleText()
    {
        setData();
        return (string.Format("为他的步兵增加{0}％的抵抗力。 每获得的愤怒获得{1}％额外的阻力加值", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getChineseTradText()
    {
        setData();
        return (string.Format("為他的步兵增加{0}％的抵抗力。每獲得的憤怒獲得{1}％額外的阻力加值", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getJapaneseText()
    {
        setData();
        return (string.Format("仲間の兵士のだめダメージへの耐性を{0}%増加する。フューリーの獲得ごとにさらに{1}%のボーナスを得る。", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getGermanText()
    {
        setData();
        return (string.Format("Erhöht den Schadenswiderstand seiner Infanterie-Kollegen um {0}%. Erhält {1}% extra Widerstandsbonus für jede gewonnene Wut ", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getFrenchText()
    {
        setData();
        return (string.Format("Augmente de {0}% la résistance aux dégats pour ses camarades d'infanterie. A {1}% de bonus de résistance supplémentaire pour chaque furie gagnée", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getVietNamText()
    {
        setData();
        return (string.Format("Tăng {0}% sức chống chịu cho đồng đội. Nhận thêm {1}% cho mỗi điểm cuồng nộ ", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getDutchText()
    {
        setData();
        return (string.Format("Verhoogt schade beperking met {0}% voor zijn mede infanterie. Krijg {1}% extra schade beperking per verkregen woede level", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }

    protected override string getTurkishText()
    {
        setData();
        return (string.Format("Öncü piyadelerin hasar direncini %{0} arttırır. Kazandığı her öfke için %{1} ek direnç alır", reducingIncomingDamageRate,extraRateBonusForEachFury));
    }
}
