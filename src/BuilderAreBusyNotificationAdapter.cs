/*
 * Provides the localized notice that builders are busy in twelve languages through
 * BaseLanguageAdapter's per-language overrides. show(), inherited from BaseNotificationAdapter,
 * passes getText() and the warning type to NotifyController.addMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuilderAreBusyNotificationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText(){
		return "Builders Are Busy";
	}

	protected override string getSpanishText(){
		return "Los constructores están ocupados";
	}

	protected override string getRussianText(){
		return "Строители заняты";
	}

	protected override string getItalianText(){
		return "I costruttori sono occupati";
	}

	protected override string getChineseSimpleText(){
		return "建筑商很忙";
	}
	
	protected override string getChineseTradText(){
		return "建築商很忙";
	}

	protected override string getJapaneseText(){
		return "工事現場は大忙しです";
	}

	protected override string getGermanText(){
		return "Die Baumeister sind beschäftigt";
	}

	protected override string getFrenchText(){
		return "Les constructeurs sont occupés";
	}

	protected override string getVietNamText()
	{
		return "Thợ xây đang bận";
	}

	protected override string getDutchText(){
		return "Bouwers zijn bezig";
	}

	protected override string getTurkishText(){
		return "İnşaatçılar meşgul";
	}
	/// <summary>
	/// Replaces the base class's info type with warning for this message.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.warning;
	}
}
