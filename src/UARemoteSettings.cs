using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Remote settings by key. No remote service answers here: a setting is read from settings, empty
/// unless a run puts values in it, and a key it lacks reads as the default.
/// </summary>
public static class UARemoteSettings {
	public static readonly Dictionary<string, object> settings = new Dictionary<string, object>();

	public static bool getBool(string key) {
		object value;
		return settings.TryGetValue(key, out value) ? Convert.ToBoolean(value, CultureInfo.InvariantCulture) : false;
	}

	public static int getInt(string key, int defaultValue) {
		object value;
		return settings.TryGetValue(key, out value) ? Convert.ToInt32(value, CultureInfo.InvariantCulture) : defaultValue;
	}

	/// <summary>An empty string when the setting is missing, never null.</summary>
	public static string getString(string key) {
		object value;
		return settings.TryGetValue(key, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty;
	}
}
