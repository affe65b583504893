/*
 * Supplies the battle replay message in English, Vietnamese, Dutch and Turkish, and raises it as a
 * warning instead of the base class's info type.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleReplayNotification : BaseNotificationAdapter
{
	protected override string getEnglishText(){
		return "Replay battle!";
	}

	protected override string getVietNamText()
	{
		return "Xem lại!";
	}

	protected override string getDutchText(){
		return "speel gevecht opnieuw!";
	}

	protected override string getTurkishText(){
		return "Savaş yeniden!";
	}

	public override NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.warning;
	}
}
