using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The engine's part that scene files play in Unity: the root components of each scene, in the
/// order the engine wakes them. A root that needs its HUD loads the HUD's view itself.
/// </summary>
public static class Scenes {
	public static void fill() {
		SceneManager.sceneTable["SplashScene"] = new Type[] { typeof(OverlayCanvasController), typeof(SplashSceneController), typeof(TipController), typeof(BuildNumber) };
		SceneManager.sceneTable["HomeScene"] = new Type[] { typeof(OverlayCanvasController) };
		SceneManager.sceneTable["WorldMapScene"] = new Type[] { typeof(OverlayCanvasController) };
		SceneManager.sceneTable["BattleScene"] = new Type[] { typeof(OverlayCanvasController), typeof(BattleTurnController) };
		SceneManager.sceneTable["CampaignScene"] = new Type[] { typeof(OverlayCanvasController) };
		SceneManager.sceneTable["TutorialScene"] = new Type[] { typeof(OverlayCanvasController) };
		SceneManager.sceneTable["TutorialBattleScene"] = new Type[] { typeof(OverlayCanvasController) };
	}
}
