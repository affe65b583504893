// Stands in for the GameAnalytics SDK: Initialize, SetCustomId and NewResourceEvent are recorded in GameAnalytics.Events and logged with Debug.Log; nothing is sent.
using System.Collections.Generic;
using Plugins;
using UnityEngine;

namespace GameAnalyticsSDK {
	public enum GAResourceFlowType {
		Undefined = 0,
		Source = 1,
		Sink = 2
	}

	public class GameAnalytics : MonoBehaviour {
		public const string Sdk = "GameAnalytics";

		/// <summary>Every call in order ("Initialize", "SetCustomId", "Resource"). Tests read or Clear() it.</summary>
		public static readonly List<RecordedEvent> Events = new List<RecordedEvent>();

		public static void Initialize() {
			RecordedEvent.Record(Events, Sdk, "Initialize", null, null);
		}

		public static void SetCustomId(string customId) {
			RecordedEvent.Record(Events, Sdk, "SetCustomId", RecordedEvent.Args("customId", customId), null);
		}

		/// <summary>Recorded under the name "Resource".</summary>
		public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId) {
			RecordedEvent.Record(Events, Sdk, "Resource", RecordedEvent.Args("flowType", flowType, "currency", currency, "amount", amount, "itemType", itemType, "itemId", itemId), null);
		}
	}
}
