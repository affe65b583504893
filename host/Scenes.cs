using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The engine's part that scene files play in Unity: the root components of each scene, in the
/// order the engine wakes them, and the prefab instances it holds (SplashScene's controller, loading
/// bar and build number, bound as the scene binds them). A root that needs its HUD loads it itself.
/// </summary>
public static class Scenes {
	public static void fill() {
		SceneManager.sceneTable["SplashScene"] = new Type[0];
		SceneManager.sceneViews["SplashScene"] = new string[] { "Scenes/SplashScene" };
		SceneManager.sceneTable["HomeScene"] = new Type[] { typeof(OverlayCanvasController), typeof(HomeSceneController) };
		SceneManager.sceneTable["WorldMapScene"] = new Type[] { typeof(OverlayCanvasController), typeof(WorldMapSceneController) };
		SceneManager.sceneTable["BattleScene"] = new Type[] { typeof(OverlayCanvasController), typeof(BattleTurnController) };
		SceneManager.sceneTable["CampaignScene"] = new Type[] { typeof(OverlayCanvasController), typeof(CampaignSceneController) };
		SceneManager.sceneTable["TutorialScene"] = new Type[] { typeof(OverlayCanvasController) };
		SceneManager.sceneTable["TutorialBattleScene"] = new Type[] { typeof(OverlayCanvasController) };
	}
}
