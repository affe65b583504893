// Part of the Unity engine stand-in for Unity Analytics: nothing is sent; each event and the user id
// are recorded in static fields and logged, and every call answers AnalyticsResult.Ok.
using System.Collections.Generic;

namespace UnityEngine.Analytics {
	public enum AnalyticsResult {
		Ok
	}

	public static class Analytics {
		public class Event {
			public string name;
			// A copy of the data the game passed (null when it passed none).
			public Dictionary<string, object> data;
		}

		// Stand-in only: every custom event, oldest first.
		public static readonly List<Event> events = new List<Event>();
		// Stand-in only: the last id given to SetUserId.
		public static string userId;

		public static AnalyticsResult CustomEvent(string customEventName) => CustomEvent(customEventName, null);

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData) {
			Dictionary<string, object> data = eventData == null ? null : new Dictionary<string, object>(eventData);
			events.Add(new Event { name = customEventName, data = data });
			Debug.Log("Analytics.CustomEvent " + customEventName + (data == null ? "" : " " + Describe(data)));
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult SetUserId(string userId) {
			Analytics.userId = userId;
			Debug.Log("Analytics.SetUserId " + userId);
			return AnalyticsResult.Ok;
		}

		static string Describe(Dictionary<string, object> data) {
			List<string> pairs = new List<string>();
			foreach (KeyValuePair<string, object> pair in data)
				pairs.Add(pair.Key + "=" + pair.Value);
			return "{" + string.Join(", ", pairs) + "}";
		}
	}
}
