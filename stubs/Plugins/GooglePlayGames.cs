// Stands in for the Google Play Games plug-in: Activate hands back the one platform object and logs; nothing signs in (sign-in goes through UnityEngine.Social, which reports not signed in).
namespace GooglePlayGames {
	public class PlayGamesPlatform {
		static PlayGamesPlatform instance;

		public static bool DebugLogEnabled;

		/// <summary>True once Activate has been called. For tests.</summary>
		public static bool Activated { get; private set; }

		public static PlayGamesPlatform Activate() {
			if (instance == null) {
				instance = new PlayGamesPlatform();
			}
			Activated = true;
			UnityEngine.Debug.Log("[PlayGamesPlatform] Activate");
			return instance;
		}
	}
}
