// Stand-in helper shared by the analytics stand-ins (Answers, FB, GameAnalytics): one recorded call, kept in each SDK's static Events list and logged with Debug.Log.
using System.Collections.Generic;
using System.Text;

namespace Plugins {
	/// <summary>
	/// Name is the event name the game gave (or the SDK call's own name for typed calls such as
	/// "Purchase"); Arguments holds the call's other arguments by parameter name (nulls left out);
	/// Parameters is a copy of the game's custom dictionary, empty when it gave none.
	/// </summary>
	public class RecordedEvent {
		public readonly string Sdk;
		public readonly string Name;
		public readonly Dictionary<string, object> Arguments;
		public readonly Dictionary<string, object> Parameters;

		public RecordedEvent(string sdk, string name, Dictionary<string, object> arguments, IDictionary<string, object> parameters) {
			Sdk = sdk;
			Name = name;
			Arguments = arguments ?? new Dictionary<string, object>();
			Parameters = parameters == null ? new Dictionary<string, object>() : new Dictionary<string, object>(parameters);
		}

		/// <summary>Adds the event to the list and logs it; returns it.</summary>
		public static RecordedEvent Record(List<RecordedEvent> list, string sdk, string name, Dictionary<string, object> arguments, IDictionary<string, object> parameters) {
			RecordedEvent e = new RecordedEvent(sdk, name, arguments, parameters);
			list.Add(e);
			UnityEngine.Debug.Log(e.ToString());
			return e;
		}

		/// <summary>Builds an Arguments dictionary from name/value pairs, leaving out null values.</summary>
		public static Dictionary<string, object> Args(params object[] pairs) {
			Dictionary<string, object> d = new Dictionary<string, object>();
			for (int i = 0; i + 1 < pairs.Length; i += 2) {
				if (pairs[i + 1] != null) {
					d[(string)pairs[i]] = pairs[i + 1];
				}
			}
			return d;
		}

		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append('[').Append(Sdk).Append("] ").Append(Name);
			Append(sb, Arguments);
			Append(sb, Parameters);
			return sb.ToString();
		}

		static void Append(StringBuilder sb, Dictionary<string, object> d) {
			if (d.Count == 0) {
				return;
			}
			sb.Append(" {");
			bool first = true;
			foreach (KeyValuePair<string, object> kv in d) {
				if (!first) {
					sb.Append(", ");
				}
				first = false;
				sb.Append(kv.Key).Append('=').Append(kv.Value);
			}
			sb.Append('}');
		}
	}
}
