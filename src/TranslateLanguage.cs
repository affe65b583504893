/*
 * Maps a Unity SystemLanguage value to a language name through a single static lookup. Unlike the
 * BaseLanguageAdapter classes, it takes the language as an argument instead of overriding
 * per-language getters. It keeps no state, so the same input always returns the same string.
 */
using UnityEngine;

public class TranslateLanguage
{
    /// <summary>
    /// The constructor is empty; every member is static, so getText can be called without an
    /// instance.
    /// </summary>
    public TranslateLanguage()
    {

    }

    /// <summary>
    /// Checks eleven languages in a fixed order and returns the name for the first match. Anything
    /// else falls through to English, including English itself. For example, SystemLanguage.Dutch
    /// matches its branch and returns "Dutch", while SystemLanguage.Korean matches no branch and
    /// returns "English". Only exact matches count, so a language missing from the list always
    /// yields the English name.
    /// </summary>
    public static string getText(SystemLanguage language)
    {
      
        if (SystemLanguage.Spanish.Equals(language))
        {
            return getSpanishText();
        }
        if (SystemLanguage.Russian.Equals(language))
        {
            return getRussianText();
        }
        if (SystemLanguage.Italian.Equals(language))
        {
            return getItalianText();
        }
        if (SystemLanguage.ChineseSimplified.Equals(language))
        {
            return getChineseSimpleText();
        }
        if (SystemLanguage.ChineseTraditional.Equals(language))
        {
            return getChineseTradText();
        }
        if (SystemLanguage.Japanese.Equals(language))
        {
            return getJapaneseText();
        }
        if (SystemLanguage.German.Equals(language))
        {
            return getGermanText();
        }
        if (SystemLanguage.French.Equals(language))
        {
            return getFrenchText();
        }
        if (SystemLanguage.Vietnamese.Equals(language))
        {
            return getVietnamText();
        }
        if (SystemLanguage.Dutch.Equals(language))
        {
            return getDutchText();
        }
        if (SystemLanguage.Turkish.Equals(language))
        {
            return getTurkishText();
        }
        return getEnglishText();
    }

    private static string getEnglishText()
    {
        return "English";
    }

    private static string getSpanishText()
    {
        return "Español";
    }

    private static string getRussianText()
    {
        return "Русский";
    }

    private static string getItalianText()
    {
        return "Italiano";
    }

    private static string getChineseSimpleText()
    {
        return "简体中文";
    }

    private static string getChineseTradText()
    {
        return "繁體中文";
    }

    private static string getJapaneseText()
    {
        return "日本語";
    }

    private static string getGermanText()
    {
        return "Deutsch";
    }

    private static string getFrenchText()
    {
        return "Français";
    }

    private static string getVietnamText()
    {
        return "Vietnamese";
    }

    private static string getDutchText()
    {
        return "Dutch";
    }

    private static string getTurkishText()
    {
        return "Turkish";
    }
 
}
