// Part of the Unity engine stand-in: the frame clock, advanced by PlayerLoop by a fixed step, never by the wall clock.
namespace UnityEngine {
	public static class Time {
		// Kept in double so that long runs add up exactly enough to compare waits.
		internal static double now;
		internal static double realNow;

		public static float time => (float)now;
		public static float deltaTime { get; internal set; }
		// The same fixed clock, without the time scale.
		public static float realtimeSinceStartup => (float)realNow;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }

		internal static void Advance(float step) {
			frameCount++;
			deltaTime = step * timeScale;
			now += deltaTime;
			realNow += step;
		}

		internal static void Reset() {
			now = 0;
			realNow = 0;
			deltaTime = 0;
			timeScale = 1f;
			frameCount = 0;
		}
	}
}
