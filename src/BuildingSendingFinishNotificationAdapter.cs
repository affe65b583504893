/*
 * Supplies the localized message asking the player to wait a few seconds while a building's
 * completion is processed, in twelve languages through BaseLanguageAdapter overrides. Unlike the
 * other building notices it is posted as info, so show() hands getText() and the info type to
 * NotifyController.addMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingSendingFinishNotificationAdapter : BaseNotificationAdapter
{
	protected override string getEnglishText(){
		return "Hold on some seconds while processing the building completion";
	}

	protected override string getSpanishText(){
		return "Espere unos segundos mientras se procesa la finalización de la edificación";
	}

	protected override string getRussianText(){
		return "Подождите, здание строится";
	}

	protected override string getItalianText(){
		return "Aspetta qualche secondo mentre processiamo il completamento dell'edificio";
	}

	protected override string getChineseSimpleText(){
		return "在处理建筑物完成时，持续几秒钟";
	}
	
	protected override string getChineseTradText(){
		return "在處理建築物完成時，持續幾秒鐘";
	}

	protected override string getJapaneseText(){
		return "建物の建造中です、しばらくお待ちください";
	}

	/// <summary>
	/// The German string ends with a space, which is kept in the posted text.
	/// </summary>
	protected override string getGermanText(){
		return "Bitte ein paar Sekunden abwarten, bis die Fertigstellung des Gebäudes bearbeitet wird ";
	}

	protected override string getFrenchText(){
		return "Attendez quelques secondes pendant le traitement de l'achèvement du bâtiment";
	}

	protected override string getDutchText(){
		return "Houd enkele seconden vast tijdens het verwerken van de voltooiing van het gebouw";
	}

	protected override string getVietNamText()
	{
		return "Chờ một vài giây trong khi xử lý việc hoàn thành xây dựng";
	}

	protected override string getTurkishText(){
		return "Bina tamamlama işlemi sırasında birkaç saniye bekleyin";
	}
	/// <summary>
	/// Returns info explicitly, which matches the base default, so removing this override would
	/// leave the type the same.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.info;
	}
}
