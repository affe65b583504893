// Part of the Unity engine stand-in: random numbers from a fixed seed, so runs repeat exactly.
namespace UnityEngine {
	public static class Random {
		static System.Random rng = new System.Random(0);

		// Stand-in only: restarts the sequence from the given seed (the default seed is 0).
		public static void InitState(int seed) {
			rng = new System.Random(seed);
		}

		// max is excluded; returns min when max <= min.
		public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;

		// Both ends are included.
		public static float Range(float min, float max) {
			double t = rng.Next() / (double)(int.MaxValue - 1);
			return (float)(min + (max - min) * t);
		}
	}
}
