// Stands in for the Facebook SDK's app events (Facebook.Unity.FB): LogAppEvent and LogPurchase are recorded in FB.Events (name + arguments + a copy of the parameters) and logged with Debug.Log; nothing is sent.
using System.Collections.Generic;
using Plugins;

namespace Facebook.Unity {
	public static class FB {
		public const string Sdk = "FB";

		/// <summary>Every call in order. Tests read or Clear() it.</summary>
		public static readonly List<RecordedEvent> Events = new List<RecordedEvent>();

		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) {
			RecordedEvent.Record(Events, Sdk, logEvent, RecordedEvent.Args("valueToSum", valueToSum), parameters);
		}

		/// <summary>Recorded under the name "Purchase".</summary>
		public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null) {
			RecordedEvent.Record(Events, Sdk, "Purchase", RecordedEvent.Args("amount", logPurchase, "currency", currency), parameters);
		}
	}
}
