using UnityEngine.SceneManagement;

/// <summary>
/// Switches between the game's scenes. The scene loads at the next frame; currentSceneName names
/// it from the moment it is asked for.
/// </summary>
public class ScreenManager {

	private const string SPLASH_SCENE = "SplashScene";
	private const string HOME_SCENE = "HomeScene";
	private const string WORLD_MAP_SCENE = "WorldMapScene";
	private const string BATTLE_SCENE = "BattleScene";
	private const string CAMPAIGN_SCENE = "CampaignScene";
	private const string TUTORIAL_SCENE = "TutorialScene";
	/// <summary>
	/// The scripted battle of the tutorial, which needs no battle data from the server.
	/// </summary>
	private const string TUTORIAL_BATTLE_SCENE = "TutorialBattleScene";

	/// <summary>
	/// The game starts in the splash scene.
	/// </summary>
	public static string currentSceneName = SPLASH_SCENE;

	private static void show(string sceneName) {
		currentSceneName = sceneName;
		SceneManager.LoadScene(sceneName);
	}

	public static void ShowSplashScene() {
		show(SPLASH_SCENE);
	}

	public static void ShowHomeScene() {
		show(HOME_SCENE);
	}

	public static void ShowWorldMapScene() {
		show(WORLD_MAP_SCENE);
	}

	/// <summary>
	/// The battle is the one in RuntimeCenterData.currentBattleAdpater, set before this call.
	/// </summary>
	public static void ShowBatleScene() {
		show(BATTLE_SCENE);
	}

	public static void showBattleScene4Tutorial() {
		show(TUTORIAL_BATTLE_SCENE);
	}

	public static void ShowCampaignScene() {
		show(CAMPAIGN_SCENE);
	}

	public static void ShowTutorialScene() {
		show(TUTORIAL_SCENE);
	}
}
