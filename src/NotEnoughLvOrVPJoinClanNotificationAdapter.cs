/*
 * Warning notification shown when the player fails a clan's join requirements. Only the English
 * text is overridden, and both required values are formatted into it: requireLv 5 and requireVp
 * 100 read as Level is 5 and VP is 100.
 */
using UnityEngine;

public class NotEnoughLvOrVPJoinClanNotificationAdapter : BaseNotificationAdapter {
	private int requireLevel;
	private int requireVp;

	public NotEnoughLvOrVPJoinClanNotificationAdapter (int requireLv, int requireVP) {
		requireLevel = requireLv;
		requireVp = requireVP;
	}

	protected override string getEnglishText () {
		return string.Format ("You are not eligible to join clan. Require Level is {0} and VP is {1}.", requireLevel, requireVp);
	}

	public override NotifyController.NotifyType getNotificationType () {
		return NotifyController.NotifyType.warning;
	}
}
