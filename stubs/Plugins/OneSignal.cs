// Stands in for the OneSignal push SDK: Init, SendTags and PostNotification are recorded in OneSignal.Events and logged with Debug.Log; nothing is sent and no notice is shown.
using System;
using System.Collections.Generic;
using Plugins;

public static class OneSignal {
	public const string Sdk = "OneSignal";

	/// <summary>Every call in order ("Init", "SendTags", "PostNotification"). Tests read or Clear() it.</summary>
	public static readonly List<RecordedEvent> Events = new List<RecordedEvent>();

	private static Action<Dictionary<string, object>> notificationOpened;

	/// <summary>The device's push user id: null until Init registers the device.</summary>
	public static string UserId { get; private set; }

	public static void Init(string appId, Action<Dictionary<string, object>> onNotificationOpened) {
		notificationOpened = onNotificationOpened;
		UserId = "stand-in-device";
		RecordedEvent.Record(Events, Sdk, "Init", RecordedEvent.Args("appId", appId), null);
	}

	public static void SendTags(Dictionary<string, object> tags) {
		RecordedEvent.Record(Events, Sdk, "SendTags", null, tags);
	}

	public static void PostNotification(Dictionary<string, object> notification) {
		RecordedEvent.Record(Events, Sdk, "PostNotification", null, notification);
	}

	/// <summary>Stand-in only: the player opens a notice that carries additionalData, as the device reports it.</summary>
	public static void Open(Dictionary<string, object> additionalData) {
		if (notificationOpened != null) {
			notificationOpened(additionalData);
		}
	}
}
