/*
 * Shows the cloud cover with a callback that opens the home scene, then checks the scene name, the
 * new overlay, the hidden cover, and that a notice queued before the change still reaches the
 * toast.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SceneTests : GameTest {
	[Fact]
	public void theCloudCoverClosesTheSceneChangesAndTheNewOverlayOpensIt() {
		// Lists the component types the loaded HomeScene gets.
		SceneManager.sceneTable["HomeScene"] = new Type[] { typeof(OverlayCanvasController) };
		NotifyController.addMessage("kept", NotifyController.NotifyType.info);
		CloudCoverController.show0(CloudCoverController.Anims.cover, ScreenManager.ShowHomeScene);
		Assert.True(CloudCoverController.getIns().isShow);

		PlayerLoop.RunSeconds(0.5f);
		Assert.Equal("HomeScene", ScreenManager.currentSceneName);
		PlayerLoop.RunFrame();
		Assert.Equal("HomeScene", SceneManager.GetActiveScene().name);
		Assert.NotNull(OverlayCanvasController.getIns());
		Assert.False(CloudCoverController.getIns().isShow);
		Assert.Equal("kept", NotifyController.getIns().toastText.text);
	}
}
