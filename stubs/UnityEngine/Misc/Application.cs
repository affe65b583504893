// Part of the Unity engine stand-in: the player's settings as a desktop build with a network and English.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Application {
		// A desktop platform, so the game takes its guest-login path.
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string identifier = "com.example.game";
		public static string version = "1.0.0";
		// Stand-in only: the player setting of the bundle's version code, which the Android package reports.
		public static int bundleVersionCode = 1;
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static int targetFrameRate = -1;

		// Nothing is opened: the URL is logged.
		public static void OpenURL(string url) {
			Debug.Log("Application.OpenURL: " + url);
		}
	}

	public static class SystemInfo {
		public static string operatingSystem = "Windows 10 (stand-in)";
	}

	// A screen of fixed size that never sleeps or rotates.
	public static class Screen {
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// No input device: no touches, no mouse movement; an axis reads what the host or a test sets in axes (stand-in only), else 0.
	public static class Input {
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool touchSupported => false;
		public static int touchCount => 0;
		public static Vector3 mousePosition => Vector3.zero;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

		public static Touch GetTouch(int index) {
			throw new System.ArgumentOutOfRangeException(nameof(index), "Input.GetTouch: there are no touches");
		}
	}

	public struct Touch {
		public Vector2 position;
	}

	public class WWW {
		// Escapes for a URL query; spaces become "+", as the game expects.
		public static string EscapeURL(string s) => System.Uri.EscapeDataString(s).Replace("%20", "+");
	}

	// No Java VM: the calls the game makes answer as on a device with the game's package installed and
	// Google Play services present: the current activity, its package manager, the package info of
	// Application.identifier with its versionCode (Application.bundleVersionCode), and
	// GoogleApiAvailability's instance. Any other call returns the default value (0: SUCCESS for
	// isGooglePlayServicesAvailable).
	public class AndroidJavaObject {
		public T Call<T>(string methodName, params object[] args) => answer<T>(methodName, args);
		public T CallStatic<T>(string methodName, params object[] args) => answer<T>(methodName, args);
		public T Get<T>(string fieldName) => answer<T>(fieldName, null);
		public T GetStatic<T>(string fieldName) => answer<T>(fieldName, null);

		T answer<T>(string member, object[] args) {
			switch (member) {
			case "currentActivity":
			case "getPackageManager":
			case "getInstance":
				return (T)(object)new AndroidJavaObject();
			case "getPackageInfo":
				return Application.identifier.Equals(args[0]) ? (T)(object)new AndroidJavaObject() : default(T);
			case "versionCode":
				return (T)(object)Application.bundleVersionCode;
			}
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
		}
	}
}
