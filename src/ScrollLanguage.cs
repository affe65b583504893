/*
 * Gives the single-word title "Scroll" for each language getText checks; ScrollInfoPopUp shows it
 * as the colored heading above the ScrollInfoLanguage body.
 */
using UnityEngine;

public class ScrollLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Scroll";
    }
    protected override string getRussianText() {
        return "Свитки";
    }
    protected override string getSpanishText() {
        return "Papiro";
    }
    protected override string getItalianText() {
        return "Pergamena";
    }
    protected override string getChineseSimpleText() {
        // Simplified and Traditional Chinese return the same character.
        return "卷";
    }
    protected override string getChineseTradText() {
        return "卷";
    }
    protected override string getJapaneseText() {
        return "巻物";
    }
    protected override string getGermanText() {
        return "Schriftrolle";
    }
    protected override string getFrenchText() {
        return "Parcheminss";
    }
    protected override string getVietNamText() {
        return "Cuộn giấy";
    }
    protected override string getDutchText() {
        return "Perkament";
    }
    protected override string getTurkishText() {
        return "Parşömen";
    }
}
