using System.Collections.Generic;
using Sfs2X.Entities.Data;

/// <summary>
/// The character event of the chat's event tab. It is set by the remote setting "character_event"
/// ({"id", "end" in server milliseconds, "rewards": the reward keys}); with no setting there is no
/// event. getUserMaterial asks for the player's materials and redraws the chat's event tab when
/// they arrive.
/// </summary>
public class WorldCupEventController : ICallbackPerform {
	private static WorldCupEventController _instance;
	public static WorldCupEventController instance {
		get {
			if (_instance == null) {
				_instance = new WorldCupEventController();
			}
			return _instance;
		}
	}

	private MessageEvent.GetUserMaterialEventMessage message;
	private RisingTimer eventTimer;

	public string eventId { get; private set; }
	public List<string> keyReward { get; private set; }
	public ISFSObject userMaterial { get; private set; }

	/// <summary>
	/// The time left until the event ends; null when there is no event or it has ended.
	/// </summary>
	public RisingTimer timer {
		get {
			if (eventTimer != null) {
				eventTimer.updateMe();
				if (eventTimer.isFinished) {
					eventTimer = null;
				}
			}
			return eventTimer;
		}
	}

	private WorldCupEventController() {
		keyReward = new List<string>();
	}

	public void getUserMaterial() {
		string setting = UARemoteSettings.getString("character_event");
		if (string.IsNullOrEmpty(setting)) {
			return;
		}
		ISFSObject eventData = SFSObject.NewFromJsonData(setting);
		eventId = eventData.GetUtfString("id");
		keyReward = new List<string>(eventData.GetUtfStringArray("rewards"));
		eventTimer = new RisingTimer(SmartFoxConnection.serverTime, eventData.GetLong("end"));
		message = new MessageEvent.GetUserMaterialEventMessage(eventId);
		message.addCallback(this).exe();
	}

	public void perform(object o) {
		if (o == message) {
			userMaterial = message.data;
			if (ChatDialog.instance != null) {
				ChatDialog.instance.changeToEvent();
			}
		}
	}
}
