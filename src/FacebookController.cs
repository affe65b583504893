using Facebook.Unity;

/// <summary>
/// The game's side of the Facebook SDK: starts it at boot and marks the app active at each return
/// to it, so the app events are counted.
/// </summary>
public class FacebookController {
	public static void init() {
		if (FB.IsInitialized) {
			FB.ActivateApp();
		} else {
			FB.Init(FB.ActivateApp);
		}
	}

	public static void onApplicationPause(bool pauseStatus) {
		if (!pauseStatus) {
			init();
		}
	}
}
