/*
 * Holds localized labels for the chat panel. Each class overrides every language getter of
 * BaseLanguageAdapter with a fixed string. Callers read the label through the inherited getText,
 * as ChatDialog.setLanguage4Dialog does. ClanLanguageChat and GloBalLanguageChat label the chat
 * tabs. ComingSoonLanguage uses the same pattern for a coming-soon notice. To add a language,
 * override its getter in each class; one left out falls back to whatever BaseLanguageAdapter
 * returns.
 */
using UnityEngine;

/// <summary>
/// Clan tab label. Several languages deliberately return the same English word, "Clan".
/// </summary>
public class ClanLanguageChat : BaseLanguageAdapter
{

    public ClanLanguageChat() : base()
    {
    }

    protected override string getEnglishText()
    {
        return "Clan";
    }

    protected override string getChineseSimpleText()
    {
        // Simplified and Traditional Chinese share the same characters here, so both getters
        // return the same string.
        return "氏族";
    }
    protected override string getChineseTradText()
    {
        return "氏族";
    }
    protected override string getJapaneseText()
    {
        return "クラン";
    }
    protected override string getVietNamText()
    {
        return "Clan";
    }
    protected override string getDutchText()
    {
        return "Clan";
    }

    protected override string getTurkishText()
    {
        return "Klan";
    }

    // Truong hop chuyen doi khac duoi day
    protected override string getSpanishText()
    {
        return "Clan";
    }
    protected override string getRussianText()
    {
        return "Клан";
    }
    protected override string getItalianText()
    {
        return "Clan";
    }
    protected override string getGermanText()
    {
        return "Clan";
    }
    protected override string getFrenchText()
    {
        return "Clan";
    }
}

/// <summary>
/// Short coming-soon notice for features that are not yet available; each language gets its own
/// sentence.
/// </summary>
public class ComingSoonLanguage : BaseLanguageAdapter
{

    public ComingSoonLanguage() : base()
    {
    }

    protected override string getEnglishText()
    {
        return "Coming soon!";
    }

    protected override string getChineseSimpleText()
    {
        return "快来了！";
    }
    protected override string getChineseTradText()
    {
        return "快來了！";
    }
    protected override string getJapaneseText()
    {
        return "近日追加予定です！";
    }
    protected override string getVietNamText()
    {
        return "Sắp tới sẽ mở!";
    }
    protected override string getDutchText()
    {
        return "Binnenkort!";
    }

    protected override string getTurkishText()
    {
        return "Yakında gelecek!";
    }

    // Truong hop chuyen doi khac duoi day
    protected override string getSpanishText()
    {
        return "¡Muy pronto!";
    }
    protected override string getRussianText()
    {
        return "Скоро будет!";
    }
    protected override string getItalianText()
    {
        return "In Arrivo!";
    }
    protected override string getGermanText()
    {
        return "Kommt bald!";
    }
    protected override string getFrenchText()
    {
        return "Bientôt disponible !";
    }
}

/// <summary>
/// Global tab label, read by ChatDialog.setLanguage4Dialog for GobalText.
/// </summary>
public class GloBalLanguageChat : BaseLanguageAdapter
{

    public GloBalLanguageChat() : base()
    {
    }

    protected override string getEnglishText()
    {
        return "Global";
    }

    protected override string getChineseSimpleText()
    {

        return "全球";
    }

    protected override string getChineseTradText()
    {

        return "全球";
    }

    protected override string getJapaneseText()
    {
        return "世界";
    }

    protected override string getVietNamText()
    {
        return "Thế giới";
    }

    protected override string getDutchText()
    {
        return "Globaal";
    }

    protected override string getTurkishText()
    {
        return "Dünya";
    }

    // Truong hop chuyen doi khac duoi day

    protected override string getSpanishText()
    {
        return "Global";
    }

    protected override string getRussianText()
    {
        return "Глобальный";
    }

    protected override string getItalianText()
    {
        return "Totale";
    }

    protected override string getGermanText()
    {
        // This string and the French one keep a trailing space, and the label shows the text
        // exactly as returned.
        return "Global ";
    }

    protected override string getFrenchText()
    {
        return "Global ";
    }
}
