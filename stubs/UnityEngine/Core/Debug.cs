// Part of the Unity engine stand-in: Debug.Log*, written to the console (errors to standard error).
using System;

namespace UnityEngine {
	/// <summary>
	/// Prints plain lines to standard output or error, unlike Unity, which logs to its own console.
	/// </summary>
	public static class Debug {
		static string Text(object message) => message == null ? "Null" : message.ToString();

		public static void Log(object message) {
			Console.Out.WriteLine(Text(message));
		}

		public static void LogFormat(string format, params object[] args) {
			Log(string.Format(format, args));
		}

		public static void LogWarning(object message) {
			Console.Out.WriteLine("Warning: " + Text(message));
		}

		public static void LogWarningFormat(string format, params object[] args) {
			LogWarning(string.Format(format, args));
		}

		public static void LogError(object message) {
			Console.Error.WriteLine("Error: " + Text(message));
		}

		public static void LogErrorFormat(string format, params object[] args) {
			LogError(string.Format(format, args));
		}

		public static void LogException(Exception exception) {
			Console.Error.WriteLine("Exception: " + exception);
		}
	}
}
