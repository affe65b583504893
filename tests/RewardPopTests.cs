/*
 * Shows a reward of 120 "g" on an overlay canvas and follows its content's x: it starts at the
 * screen's right edge, sits 300 further left after about a second, holds, then slides back.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

public class RewardPopTests : GameTest {
	[Fact]
	public void theRewardSlidesInHoldsAndSlidesOut() {
		var overlay = new GameObject("OverlayCanvas");
		overlay.AddComponent<Canvas>();
		overlay.AddComponent<OverlayCanvasController>();
		var reward = SFSObject.NewInstance();
		reward.PutInt("g", 120);

		var pop = RewardPopController.getIns();
		pop.show(overlay.transform, reward);
		var content = pop.transform.GetChild(0);
		Assert.Same(overlay.transform, pop.transform.parent);
		// The text joins the key as "&g;", three spaces and the amount.
		Assert.Equal("&g;   120", pop.text.text);
		Assert.Equal(Screen.width, content.position.x);

		PlayerLoop.RunSeconds(1.1f);
		Assert.Equal(Screen.width - 300, content.position.x, 1);
		PlayerLoop.RunSeconds(1.3f);
		Assert.Equal(Screen.width - 300, content.position.x, 1);
		PlayerLoop.RunSeconds(1.3f);
		Assert.Equal(Screen.width, content.position.x, 1);
	}
}
