// Part of the Unity engine stand-in: the float helpers the game calls.
using System;

namespace UnityEngine {
	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f) => Math.Abs(f);
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);

		public static float Clamp(float value, float min, float max) {
			if (value < min) return min;
			if (value > max) return max;
			return value;
		}

		public static float Clamp01(float value) => Clamp(value, 0, 1);

		// t is clamped to [0, 1].
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		// Moves current toward target like a critically damped spring that settles in about
		// smoothTime seconds; velocity is carried between calls. The step never passes the target.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime, float maxSpeed, float deltaTime) {
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float change = current - target;
			float maxChange = maxSpeed * smoothTime;
			change = Clamp(change, -maxChange, maxChange);
			float goal = current - change;
			// Exact solution of x'' = -2ωx' - ω²x over deltaTime, with e^(-ωt) computed directly.
			float decay = (float)Math.Exp(-omega * deltaTime);
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float result = goal + (change + temp) * decay;
			// Do not overshoot: when the original target lies between current and result, stop on it.
			float before = target - current, after = target - result;
			if (before > 0 && after < 0 || before < 0 && after > 0) {
				result = target;
				currentVelocity = 0;
			}
			return result;
		}
	}
}
