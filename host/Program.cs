using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>The engine's part for this game: the scene table, the player loop and the server stand-in.</summary>
public static class Program {
	public static void Main(string[] args) {
		Scenes.fill();
		SceneManager.LoadScene("SplashScene");
		PlayerLoop.RunFrame();
	}
}
