using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// The game's side of the push service: starts it once, tags the device with the client's info,
/// schedules local notices and tracks the notices the player opens.
/// </summary>
public class OneSignalController
{
	private const string APP_ID = "00000000-0000-0000-0000-000000000000";

	private static OneSignalController ins;
	private bool isInit;

	public static OneSignalController Instance {
		get {
			if (ins == null) {
				ins = new OneSignalController ();
			}
			return ins;
		}
	}

	public void init ()
	{
		if (isInit) {
			return;
		}
		isInit = true;
		OneSignal.Init (APP_ID, onNotificationOpened);
	}

	/// <summary>
	/// The tags are the client info that the login sends, and the saved player tag.
	/// </summary>
	public void sendClientInfo ()
	{
		if (!hasPushUser ()) {
			return;
		}
		ISFSObject info = ClientInfo.getClientInfo ();
		Dictionary<string, object> tags = new Dictionary<string, object> ();
		foreach (string key in info.GetKeys ()) {
			tags.Add (key, info.GetData (key).Data.ToString ());
		}
		tags.Add ("player_tag", PreferenceManager.getPlayerTag ());
		OneSignal.SendTags (tags);
	}

	/// <summary>
	/// A notice to this device, shown delayInMillisecond from now.
	/// </summary>
	public void postLocalNotification (string message, long delayInMillisecond)
	{
		if (!hasPushUser ()) {
			return;
		}
		Dictionary<string, object> notification = new Dictionary<string, object> ();
		notification.Add ("contents", message);
		notification.Add ("include_player_ids", OneSignal.UserId);
		notification.Add ("delay_seconds", delayInMillisecond / 1000);
		OneSignal.PostNotification (notification);
	}

	private bool hasPushUser ()
	{
		if (string.IsNullOrEmpty (OneSignal.UserId)) {
			new OneSignalUserNullTracking ().tracking ();
			return false;
		}
		return true;
	}

	private void onNotificationOpened (Dictionary<string, object> additionalData)
	{
		new OpenPushNotificationTracking ().tracking ();
		new LanvonoOpenPushNotificationTracking (additionalData).track ();
	}
}
