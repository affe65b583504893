// Stands in for the Facebook SDK's app events (Facebook.Unity.FB): Init, ActivateApp, LogAppEvent and LogPurchase are recorded in FB.Events (name + arguments + a copy of the parameters) and logged with Debug.Log; nothing is sent.
using System.Collections.Generic;
using Plugins;

namespace Facebook.Unity {
	public delegate void InitDelegate();

	public static class FB {
		public const string Sdk = "FB";

		/// <summary>Every call in order. Tests read or Clear() it.</summary>
		public static readonly List<RecordedEvent> Events = new List<RecordedEvent>();

		public static bool IsInitialized { get; private set; }

		/// <summary>Initialises at once (there is no app to reach) and calls onInitComplete.</summary>
		public static void Init(InitDelegate onInitComplete = null) {
			IsInitialized = true;
			RecordedEvent.Record(Events, Sdk, "Init", null, null);
			if (onInitComplete != null) {
				onInitComplete();
			}
		}

		public static void ActivateApp() {
			RecordedEvent.Record(Events, Sdk, "ActivateApp", null, null);
		}

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) {
			RecordedEvent.Record(Events, Sdk, logEvent, RecordedEvent.Args("valueToSum", valueToSum), parameters);
		}

		/// <summary>Recorded under the name "Purchase".</summary>
		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) {
			RecordedEvent.Record(Events, Sdk, "Purchase", RecordedEvent.Args("amount", logPurchase, "currency", currency), parameters);
		}
	}
}
