/*
 * Supplies the warning that a building needs more time to finish and asks the player not to change
 * the device time zone, in twelve languages through BaseLanguageAdapter overrides. The text takes
 * no parameters, so it shows no remaining time. Callers only construct an instance and call
 * show(), which hands getText() and the warning type to NotifyController.addMessage.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingFinishSoSoonNotificationAdapter : BaseNotificationAdapter{
	protected override string getEnglishText(){
		return "This building must wait more time to finish, please do not change device time zone!";
	}

	protected override string getSpanishText(){
		return "Esta edificación debe esperar más tiempo para terminarse, ¡por favor no cambie la zona horaria del dispositivo!";
	}

	protected override string getRussianText(){
		return "Для постройки этого здания необходимо больше времени. Пожалуйста, не меняйте часовой пояс на вашем устройстве!";
	}

	protected override string getItalianText(){
		return "Devi aspettare più tempo per completare questo edificio, ti preghiamo di non cambiare il fuso orario del dispositivo!";
	}

	protected override string getChineseSimpleText(){
		return "这个建筑必须等待更多的时间才能完成，请不要更改设备时区！";
	}
	
	protected override string getChineseTradText(){
		return "這個建築必須等待更多的時間才能完成，請不要更改設備時區！";
	}

	protected override string getJapaneseText(){
		return "この建物の完成にはまだ時間がかかります。デバイスのタイムゾーンを変更しないでください！";
	}

	/// <summary>
	/// The German text ends with two trailing spaces, which are passed through as they are.
	/// </summary>
	protected override string getGermanText(){
		return "Es wird länger dauern, bis dieses Gebäude fertig ist, bitte ändere die Zeitzone des Gerätes nicht!  ";
	}

	protected override string getFrenchText(){
		return "Ce bâtiment doit attendre plus de temps pour terminer, veuillez ne pas changer le fuseau horaire de l'appareil !";
	}

	protected override string getDutchText(){
		return "Dit gebouw moet meer tijd hebben om te voltooien, verander de tijdzone van het apparaat alstublieft niet!";
	}

	protected override string getVietNamText()
	{
		return "Tòa nhà này phải chờ thêm thời gian để hoàn thành , vui lòng không thay đổi múi giờ của thiết bị!";
	}

	protected override string getTurkishText(){
		return "Bu bina, bitirmek için daha fazla zaman beklemelidir, lütfen cihaz saat dilimini değiştirme!";
	}

	/// <summary>
	/// Returns warning instead of the base info type, so this message goes to NotifyController as a
	/// warning.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.warning;
	}
}
