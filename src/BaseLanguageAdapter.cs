/// <summary>
/// Picks a display string for the current language. getText tests the LanguageManager predicates in
/// a fixed order and calls the matching virtual getter, or getEnglishText when none matches.
/// Subclasses override getEnglishText and whichever languages they translate. Any language getter a
/// subclass leaves alone returns getEnglishText(), so that language shows the English text. The
/// base English text is an empty string.
/// </summary>
public class BaseLanguageAdapter {
    public string getText() {
        
        // Every predicate compares the same stored language against a different SystemLanguage
        // value, so at most one branch can match and the order of the checks does not change the
        // result.
        if (LanguageManager.isSpanish()) {
            return getSpanishText();
        }else if (LanguageManager.isRussian()) {
            return getRussianText();
        }
       
        else if (LanguageManager.isKorean()) {
            return getKoreanText();
        } else if (LanguageManager.isChineseSimple()) {
            return getChineseSimpleText();
        } else if (LanguageManager.isChineseTrad()) {
            return getChineseTradText();
        } else if (LanguageManager.isItalian()) {
            return getItalianText();
        } else if (LanguageManager.isJapanese()) {
            return getJapaneseText();
        } else if (LanguageManager.isGerman()) {
            return getGermanText();
        } else if (LanguageManager.isFrench()) {
            return getFrenchText();
        } else if (LanguageManager.isVietNam()) {
            return getVietNamText();
        } else if (LanguageManager.isDutch()) {
            return getDutchText();
        } else if (LanguageManager.isTurkish()) {
            return getTurkishText();
        } 
        // Reached for English and for any language without its own predicate here, such as
        // Portuguese.
        return getEnglishText();
    }
    protected virtual string getEnglishText() {
        // A subclass that does not override this gets an empty string for every language.
        return string.Empty;
    }
    protected virtual string getSpanishText() {
        // Calls the virtual getEnglishText, so this returns the subclass's English override rather
        // than the empty base text.
        return getEnglishText();
    }
    protected virtual string getRussianText() {
        return getEnglishText();
    }
    protected virtual string getItalianText() {
        return getEnglishText();
    }
    protected virtual string getChineseSimpleText() {
        return getEnglishText();
    }
    protected virtual string getChineseTradText() {
        return getEnglishText();
    }
    protected virtual string getJapaneseText() {
        return getEnglishText();
    }
    protected virtual string getGermanText() {
        return getEnglishText();
    }
    protected virtual string getFrenchText() {
        return getEnglishText();
    }
    protected virtual string getKoreanText() {
        return getEnglishText();
    }
    protected virtual string getVietNamText() {
        return getEnglishText();
    }
    protected virtual string getDutchText() {
        return getEnglishText();
    }
    protected virtual string getTurkishText() {
        return getEnglishText();
    }
}
