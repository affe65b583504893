// Stands in for the SmartFox 2X events: BaseEvent, SFSEvent with its type names, and the listener delegate.
using System.Collections;
using System.Collections.Generic;

namespace Sfs2X.Core {
	public delegate void EventListenerDelegate(BaseEvent evt);

	public class BaseEvent {
		private readonly string type;
		private readonly IDictionary parameters;

		/// <param name="args">The event's values by name; null gives an empty table.</param>
		public BaseEvent(string type, IDictionary args) {
			this.type = type;
			this.parameters = args ?? new Dictionary<string, object>();
		}

		public BaseEvent(string type) : this(type, null) {
		}

		public string Type {
			get { return type; }
		}

		/// <summary>The event's values by string key; a missing key reads as null.</summary>
		public IDictionary Params {
			get { return parameters; }
		}

		/// <summary>The client that dispatched the event.</summary>
		public object Target { get; set; }

		public override string ToString() {
			return type;
		}
	}

	/// <summary>
	/// The client's event types. Params by type: CONNECTION {success, errorMessage when it failed};
	/// CONNECTION_LOST {reason}; CRYPTO_INIT {success, errorMessage when it failed};
	/// LOGIN {user, data, zone}; LOGIN_ERROR {errorMessage, errorCode (short)}; LOGOUT {};
	/// EXTENSION_RESPONSE {cmd, params (an SFSObject), room (null)}; ROOM_JOIN {room};
	/// ROOM_JOIN_ERROR {errorMessage, errorCode}; ROOM_VARIABLES_UPDATE {room, changedVars (List&lt;string&gt;)};
	/// USER_VARIABLES_UPDATE {user, changedVars (List&lt;string&gt;)}; USER_EXIT_ROOM {user, room}.
	/// </summary>
	public class SFSEvent : BaseEvent {
		public const string CONNECTION = "connection";
		public const string CONNECTION_LOST = "connectionLost";
		public const string CRYPTO_INIT = "cryptoInit";
		public const string LOGIN = "login";
		public const string LOGIN_ERROR = "loginError";
		public const string LOGOUT = "logout";
		public const string EXTENSION_RESPONSE = "extensionResponse";
		public const string ROOM_JOIN = "roomJoin";
		public const string ROOM_JOIN_ERROR = "roomJoinError";
		public const string ROOM_VARIABLES_UPDATE = "roomVariablesUpdate";
		public const string USER_VARIABLES_UPDATE = "userVariablesUpdate";
		public const string USER_EXIT_ROOM = "userExitRoom";

		public SFSEvent(string type, IDictionary args) : base(type, args) {
		}

		public SFSEvent(string type) : base(type, null) {
		}
	}
}
