/*
 * Turns a language adapter into a notification: show() takes getText() and queues it in
 * NotifyController with the type from getNotificationType(), which subclasses override.
 */
using UnityEngine;
using UnityEngine.UI;

public class BaseNotificationAdapter : BaseLanguageAdapter {

	public virtual NotifyController.NotifyType getNotificationType(){
		return NotifyController.NotifyType.info;
	}

	public void show(){
		NotifyController.addMessage (getText(), getNotificationType ());
	}
}
