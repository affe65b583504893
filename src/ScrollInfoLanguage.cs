/*
 * Supplies the body of the scroll info popup, which ScrollInfoPopUp shows under the ScrollLanguage
 * title. Every language getter is overridden, so each language that getText checks gets its own
 * string. The English text is returned for English and for any language getText does not check.
 */
using UnityEngine;

public class ScrollInfoLanguage:BaseLanguageAdapter {
    protected override string getEnglishText() {
        // The \n breaks fixed inside each string decide where the popup's lines split.
        return "This is your Clan Scroll.\nUse it to open Campaign Stage.\nDefeat Enemy on your map to \nget more!";
    }
    protected override string getSpanishText() {
        return "Este es el Papiro de tu Clan. \nUtilízalo para abrir escenarios de campaña. \n¡Derrota a los enemigos en tu mapa para \nobtener más!";
    }
    protected override string getRussianText() {
        return "Это свитки вашего клана. \nОни нужны для открытия уровней в кампании. \nПобеждайте врагов на карте, \nчтобы получить больше свитков!";
    }
    protected override string getItalianText() {
        return "Queste sono le Pergamene del tuo Clan. \nUsale per aprire delle Campagne. \nSconfiggi il nemico sulla mappa per averne di più!";
    }
    protected override string getChineseSimpleText() {
        // Some lines begin with a space after \n, and that space appears at the start of the
        // displayed line.
        return "这是你的氏族卷轴。\n 使用它来打开广告系列阶段。 \n在您的地图上击败敌人以获得更多！";
    }
    protected override string getChineseTradText() {
        return "這是你的氏族捲軸。 \n使用它來打開廣告系列階段。 \n在您的地圖上擊敗敵人以獲得更多！";
    }
    protected override string getJapaneseText() {
        // This string uses \n without spaces, so its lines start flush.
        return "巻物を使うとキャンペーン\nステージを始めることができます。\nこれを獲得するにはマップ上で敵をどんどん撃破しましょう";
    }
    protected override string getGermanText() {
        return "Dies ist Deine Clan-Schriftrolle. \nVerwende sie, um Kampagnenstufen freizuschalten. \nBesiege Feinde auf Deiner Karte, \num zusätzliche zu erhalten! ";
    }
    protected override string getFrenchText() {
        return "Voici vos Parchemins de Clan. \nBattez les Ennemis sur votre carte \npour en récupérer plus ! ";
    }
    protected override string getVietNamText() {
        // Several segments begin with a space after \n, which shows as an indent at the start of
        // those lines.
        return "Đây là cuộn giấy Clan của bạn.\n Sử dụng nó để mở Campaign Stage.\n Tiêu điệt kẻ thù trên bản đồ của bạn để \n lấy nó!";
    }
    protected override string getDutchText() {
        return "Dit is je Clan perkamenten. \nGebruik het om Campagnes te openen. \nVersla vijanden op je kaart om meer te krijgen!";
    }
    protected override string getTurkishText() {
        return "Bu senin Klan Parşömenin.\n Sefer bölümlerini açmak için kullan.\n Haritadaki Düşmanları yenerek dahasını kazan!";
    }
}
