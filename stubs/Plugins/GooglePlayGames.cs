// Stands in for the Google Play Games plug-in: Activate hands back the one platform object and logs; sign-in goes through UnityEngine.Social (its stand-in: signed out unless the host or a test signs someone in).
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
