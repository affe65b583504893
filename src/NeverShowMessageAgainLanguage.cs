/*
 * Supplies the "never show this message again" label in each language through the
 * BaseLanguageAdapter hooks, and callers read it with getText() as with the other language
 * classes. There is no Spanish override, so that language gets whatever the base class returns.
 */
using UnityEngine;

public class NeverShowMessageAgainLanguage : BaseLanguageAdapter {

    override protected string getEnglishText()
    {
        return "Never show this message again";
    }

	override protected string getRussianText(){
		return "Больше не показывать это сообщение";
	}

	override protected string getItalianText(){
		return "Non mostrare più questo messaggio";
	}

	override protected string getChineseSimpleText(){
		return "永远不再显示这个消息";
	}

	override protected string getChineseTradText(){
		return "永遠不再顯示這個消息";
	}

	override protected string getJapaneseText(){
		return "このメッセージを今後表示しない";
	}

	override protected string getGermanText(){
		return "Diese Nachricht nicht mehr anzeigen";
	}

	override protected string getFrenchText(){
		return "Ne plus jamais montrer ce message.";
	}

	override protected string getVietNamText(){
		return "Không bao giờ hiển thị thông báo này nữa";
	}

	override protected string getDutchText(){
		return "Laat dit bericht niet weer zien";
	}

	override protected string getTurkishText(){
		return "Bu mesajı bir daha gösterme";
	}
}
