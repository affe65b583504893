/*
 * Holds the localized warning shown when no building is waiting for completion, in twelve
 * languages, each one an override of a BaseLanguageAdapter text hook. Calling show() on an
 * instance queues the text from getText() in NotifyController as a warning.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingFinishIdInvalidNotificationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText(){
		return "There is no building waiting for completion.";
	}

	protected override string getVietNamText()
	{
		return "Không có nhà đang trong quá trình hoàn tất.";
	}

	protected override string getSpanishText(){
		return "No hay edificación esperando por ser completada.";
	}

	protected override string getRussianText(){
		return "Нет недостроенных зданий.";
	}

	protected override string getItalianText(){
		return "Non c'è nessun edificio che attende di essere completato.";
	}

	protected override string getChineseSimpleText(){
		return "没有建筑物等待完成。";
	}
	
	protected override string getChineseTradText(){
		return "沒有建築物等待完成。";
	}

	protected override string getJapaneseText(){
		return "完成待ちの建物はありません。";
	}

	/// <summary>
	/// This German string ends with a space, which reaches the notification unchanged.
	/// </summary>
	protected override string getGermanText(){
		return "Es gibt kein Gebäude, das auf seine Fertigstellung wartet. ";
	}

	protected override string getFrenchText(){
		return "Aucun bâtiment n'est en attente d'achèvement.";
	}

	protected override string getDutchText(){
		return "Er wacht geen gebouw op voltooiing.";
	}

	protected override string getTurkishText(){
		return "Tamamlanmayı bekleyen hiçbir bina yok.";
	}
	/// <summary>
	/// Replaces the base class's info type with warning for this message.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.warning;
	}
}
