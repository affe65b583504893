/// <summary>
/// The name of a battle's weather (the environment's "weather").
/// </summary>
public static class WeatherName {
	public const int COUNT = 4;

	static readonly string[] names = { "Sunny", "Rain", "Snow", "Fog" };

	public static string getNameText(int weather) {
		return names[weather];
	}
}
