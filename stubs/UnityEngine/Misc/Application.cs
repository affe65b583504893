// Part of the Unity engine stand-in: the player's settings as a desktop build with a network and English.
namespace UnityEngine {
	public static class Application {
		// A desktop platform, so the game takes its guest-login path.
		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
		public static string identifier = "com.example.game";
		public static string version = "1.0.0";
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

	// No input device: no touches, no mouse movement, no axis input.
	public static class Input {
		public static bool touchSupported => false;
		public static int touchCount => 0;
		public static Vector3 mousePosition => Vector3.zero;

		public static float GetAxis(string axisName) => 0;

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

	// Not on an Android device: every Java call returns the default value (null for objects).
	public class AndroidJavaObject {
		public T Call<T>(string methodName, params object[] args) => default(T);
		public T CallStatic<T>(string methodName, params object[] args) => default(T);
		public T Get<T>(string fieldName) => default(T);
		public T GetStatic<T>(string fieldName) => default(T);
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) {
		}
	}
}
