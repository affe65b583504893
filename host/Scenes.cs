using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The engine's part that scene files play in Unity: the prefab instances each scene holds (its
/// overlay canvas; SplashScene's controller, loading bar and build number, bound as the scene binds
/// them), then its root components, in the order the engine wakes them. A root that needs its HUD
/// loads it itself.
/// </summary>
public static class Scenes {
	public static void fill() {
		SceneManager.sceneTable["SplashScene"] = new Type[0];
		SceneManager.sceneViews["SplashScene"] = new string[] { "Scenes/SplashScene" };
		foreach (string scene in new[] { "HomeScene", "WorldMapScene", "BattleScene", "CampaignScene", "TutorialScene", "TutorialBattleScene" }) {
			SceneManager.sceneViews[scene] = new string[] { "Scenes/Overlay" };
		}
		SceneManager.sceneTable["HomeScene"] = new Type[] { typeof(HomeSceneController) };
		SceneManager.sceneTable["WorldMapScene"] = new Type[] { typeof(WorldMapSceneController) };
		SceneManager.sceneTable["BattleScene"] = new Type[] { typeof(BattleTurnController) };
		SceneManager.sceneTable["CampaignScene"] = new Type[] { typeof(CampaignSceneController) };
		SceneManager.sceneTable["TutorialScene"] = new Type[0];
		SceneManager.sceneTable["TutorialBattleScene"] = new Type[0];
	}
}
