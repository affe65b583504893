/*
 * Supplies the body text of the ticket info popup for each language that
 * BaseLanguageAdapter.getText checks. TicketInfoPopUp shows it under the TicketLanguage title.
 * Every language getter is overridden here, so a translation is returned whenever a listed
 * language is active. The English text is returned for English and for any language getText does
 * not check.
 */
using System;
using UnityEngine;

public class InfoTicketPopupLanguage : BaseLanguageAdapter {
    /// <summary>
    /// The format string has no placeholders and no arguments are passed, so String.Format returns
    /// the text unchanged.
    /// </summary>
    protected override string getEnglishText() {
        return String.Format(
            "Tickets are used to attack special lands. \nDefeat enemies to get tickets.");
    }
    protected override string getRussianText() {
        // The embedded \n characters set where the displayed text breaks onto new lines.
        return "Вы можете получить \nбилеты, защищая земли на \nкарте мира!";
    }
    protected override string getSpanishText() {
        return "¡Ten la oportunidad \nde ganar tickets defendiendo \nlugares en el Mapa Mundial!";
    }
    protected override string getItalianText() {
        return "Datti la possibilità \ndi guadagnare dei Ticket sconfiggendo \ndelle terre nella Mappa del Mondo!";
    }
    protected override string getChineseSimpleText() {
        // Both Chinese strings have no \n, so the popup's text layout alone decides where they
        // wrap.
        return "有机会通过击败世界地图上的土地赚取门票！";
    }
    protected override string getChineseTradText() {
        return "有機會通過擊敗世界地圖上的土地賺取門票！";
    }
    protected override string getJapaneseText() {
        return "ワールドマップで土地を掌握し\nてチケットを獲得するチャンス！";
    }
    protected override string getGermanText() {
        return "Erhalte die Möglichkeit, Tickets zu verdienen,\nindem Du Länder auf der Weltkarte besiegst! ";
    }
    protected override string getFrenchText() {
        return "Vous avez des chances \nde gagner des Tickets en battant \ndes contrées sur la Carte du Monde !";
    }
    protected override string getVietNamText() {
        // Some lines begin with a space after \n, and that space appears at the start of the
        // displayed line.
        return "Có cơ hội kiếm được \n Vé bằng cách đánh bại các vùng đất \n trên Bản đồ thế giới!";
    }
    protected override string getDutchText() {
        return "Heb kansen om Tickets\n te verdienen door land te verslaan \n op de wereldkaart!";
    }
    protected override string getTurkishText() {
        return "Dünya Haritasında bir yerler fethederek \nBilet kazanabilirsin!";
    }
}
