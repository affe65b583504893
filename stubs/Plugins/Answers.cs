// Stands in for Fabric Answers analytics: each Log call is recorded in Answers.Events (name + arguments + a copy of the custom attributes) and logged with Debug.Log; nothing is sent.
using System.Collections.Generic;
using Plugins;

namespace Fabric.Answers {
	public class Answers {
		public const string Sdk = "Answers";

		/// <summary>Every call in order. Tests read or Clear() it.</summary>
		public static readonly List<RecordedEvent> Events = new List<RecordedEvent>();

		public static void LogCustom(string eventName, Dictionary<string, object> customAttributes = null) {
			RecordedEvent.Record(Events, Sdk, eventName, null, customAttributes);
		}

		/// <summary>Recorded under the name "Login".</summary>
		public static void LogLogin(string method = null, bool? success = null, Dictionary<string, object> customAttributes = null) {
			RecordedEvent.Record(Events, Sdk, "Login", RecordedEvent.Args("method", method, "success", success), customAttributes);
		}

		/// <summary>Recorded under the name "SignUp".</summary>
		public static void LogSignUp(string method = null, bool? success = null, Dictionary<string, object> customAttributes = null) {
			RecordedEvent.Record(Events, Sdk, "SignUp", RecordedEvent.Args("method", method, "success", success), customAttributes);
		}

		/// <summary>Recorded under the name "Purchase".</summary>
		public static void LogPurchase(decimal? price = null, string currency = null, bool? success = null, string itemName = null, string itemType = null, string itemId = null, Dictionary<string, object> customAttributes = null) {
			RecordedEvent.Record(Events, Sdk, "Purchase", RecordedEvent.Args("price", price, "currency", currency, "success", success, "itemName", itemName, "itemType", itemType, "itemId", itemId), customAttributes);
		}
	}
}
