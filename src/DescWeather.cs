/// <summary>
/// The line under a battle's weather name on the scout screen.
/// </summary>
public static class DescWeather {
	static readonly string[] descs = {
		"Clear skies over the battlefield.",
		"Rain falls on the battlefield.",
		"Snow covers the battlefield.",
		"Fog hangs over the battlefield."
	};

	public static string getDescWeather(int weather) {
		return descs[weather];
	}
}
