/*
 * Keeps the active language in RuntimeCenterData.language and offers one predicate per supported
 * language, which BaseLanguageAdapter.getText uses. Until init runs, the predicates compare
 * against whatever language value is already stored there. Each predicate tests a single
 * UnityEngine.SystemLanguage value, so at most one of them is true.
 */
using UnityEngine;

public class LanguageManager{


    public static void init(){
        
        // The preference is read only here, so a later change to it takes effect only after init
        // is called again.
        RuntimeCenterData.language = PreferenceManager.getLanguage();
    }

    public static bool isSpanish(){
        return RuntimeCenterData.language == SystemLanguage.Spanish;
    }

    public static bool isKorean(){
        return RuntimeCenterData.language == SystemLanguage.Korean;
    }

    public static bool isRussian(){
        return RuntimeCenterData.language == SystemLanguage.Russian;
    }
    public static bool isItalian(){
        return RuntimeCenterData.language == SystemLanguage.Italian;
    }
    public static bool isChineseSimple(){
        return RuntimeCenterData.language == SystemLanguage.ChineseSimplified;
    }

    public static bool isChineseTrad(){
        return RuntimeCenterData.language == SystemLanguage.ChineseTraditional;
    }
    public static bool isJapanese(){
        return RuntimeCenterData.language == SystemLanguage.Japanese;
    }
    public static bool isGerman(){
        return RuntimeCenterData.language == SystemLanguage.German;
    }
    public static bool isFrench(){
        return RuntimeCenterData.language == SystemLanguage.French;
    }
    public static bool isVietNam(){
        return RuntimeCenterData.language == SystemLanguage.Vietnamese;
    }
    public static bool isDutch(){
        return RuntimeCenterData.language == SystemLanguage.Dutch;
    }
    

    public static bool isTurkish(){
        return RuntimeCenterData.language == SystemLanguage.Turkish;
    }
}
