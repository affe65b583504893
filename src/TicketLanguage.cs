/*
 * Gives the ticket title for each language getText checks. The Spanish, Italian, German, French
 * and Dutch getters return "Ticket", the same as English, and the other languages have their own
 * word.
 */
using UnityEngine;

public class TicketLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Ticket";
    }
    protected override string getRussianText() {
        return "Билет";
    }
    protected override string getSpanishText() {
        return "Ticket";
    }
    protected override string getItalianText() {
        return "Ticket";
    }
    protected override string getChineseSimpleText() {
        return "票";
    }
    protected override string getChineseTradText() {
        return "票";
    }
    protected override string getJapaneseText() {
        return "チケット";
    }
    protected override string getGermanText() {
        return "Ticket";
    }
    protected override string getFrenchText() {
        return "Ticket";
    }
    protected override string getVietNamText() {
        return "Vé";
    }
    protected override string getDutchText() {
        return "Ticket";
    }
    protected override string getTurkishText() {
        return "Bilet";
    }
}
